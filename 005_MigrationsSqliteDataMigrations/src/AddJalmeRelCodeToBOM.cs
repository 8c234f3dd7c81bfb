/*
 * Adds a required text column JalmeRelCode to the BOMs table in the SQLite schema for
 * AppDbContext, and removes it when the migration is reverted. EF Core runs Up when applying the
 * migration and Down when rolling it back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112717_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing BOM rows get an empty string, which lets the NOT NULL column be added to a
            // table that already holds data. SQLite rejects adding a NOT NULL column without a
            // non-null default.
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelCode",
                table: "BOMs",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <summary>
        /// Dropping the column discards every stored JalmeRelCode value; re-applying Up restores
        /// only empty strings.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "JalmeRelCode",
                table: "BOMs");
        }
    }
}
