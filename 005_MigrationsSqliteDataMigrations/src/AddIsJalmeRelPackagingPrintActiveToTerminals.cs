/*
 * Adds the non-null boolean column IsJalmeRelPackagingPrintActive to Terminals on Up and drops it
 * again on Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddIsJalmeRelPackagingPrintActiveToTerminals : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-null column needs the default false to fill the existing terminal rows. SQLite
            // stores the value as INTEGER 0.
            migrationBuilder.AddColumn<bool>(
                name: "IsJalmeRelPackagingPrintActive",
                table: "Terminals",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "IsJalmeRelPackagingPrintActive",
                table: "Terminals");
        }
    }
}
