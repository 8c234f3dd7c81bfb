/*
 * An Entity Framework Core migration for AppDbContext whose Up adds an integer NumManualLanes
 * column to the EggGraders table and whose Down removes it again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084547_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 fills the column on existing rows, which lets SQL Server add a NOT
            // NULL column to a table that already holds data.
            migrationBuilder.AddColumn<int>(
                name: "NumManualLanes",
                table: "EggGraders",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored NumManualLanes value, so rolling back and
            // reapplying resets all rows to 0.
            migrationBuilder.DropColumn(
                name: "NumManualLanes",
                table: "EggGraders");
        }
    }
}
