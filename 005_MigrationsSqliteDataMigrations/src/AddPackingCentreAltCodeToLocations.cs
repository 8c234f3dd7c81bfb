/*
 * Entity Framework Core migration for AppDbContext that adds a nullable text column of up to 20
 * characters to Locations on apply and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260508153245_AddPackingCentreAltCodeToLocations")]
    public partial class AddPackingCentreAltCodeToLocations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in Locations stay valid and hold null here until a value
            // is written.
            migrationBuilder.AddColumn<string>(
                name: "PackingCentreAltCode",
                table: "Locations",
                type: "nvarchar(20)",
                maxLength: 20,
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback discards any values stored in this column, and applying Up again restores
            // it empty.
            migrationBuilder.DropColumn(
                name: "PackingCentreAltCode",
                table: "Locations");
        }
    }
}
