/*
 * An EF Core migration that adds an optional text column of up to 20 characters to the Locations
 * table, and removes it again on rollback, so Down exactly reverses Up.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260508153308_AddPackingCentreAltCodeToLocations")]
    public partial class AddPackingCentreAltCodeToLocations : Migration
    {
        /// <summary>
        /// Empty constructor; EF Core creates migrations through a public parameterless
        /// constructor.
        /// </summary>
        public AddPackingCentreAltCodeToLocations()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, the column can be added to a table that already has rows without a
            // default value, since those rows simply hold NULL.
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
            // Dropping the column discards every value stored in it since Up ran.
            migrationBuilder.DropColumn(
                name: "PackingCentreAltCode",
                table: "Locations");
        }
    }
}
