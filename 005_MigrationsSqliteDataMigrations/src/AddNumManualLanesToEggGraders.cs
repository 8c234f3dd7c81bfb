/*
 * Schema migration for the SQLite store that gives the EggGraders table a required integer
 * NumManualLanes column; Down removes it again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084533_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows receive 0, and SQLite will not add a NOT NULL column without a
            // non-null default.
            migrationBuilder.AddColumn<int>(
                name: "NumManualLanes",
                table: "EggGraders",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops any lane counts stored since Up ran.
            migrationBuilder.DropColumn(
                name: "NumManualLanes",
                table: "EggGraders");
        }
    }
}
