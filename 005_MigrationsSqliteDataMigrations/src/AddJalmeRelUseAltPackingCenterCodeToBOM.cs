/*
 * Changes the BOMs table schema for SQLite: Up renames one column and then adds a non-nullable
 * boolean flag column, and Down undoes these steps in reverse order.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512102039_AddJalmeRelUseAltPackingCenterCodeToBOM")]
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the values already stored in each row instead of losing them.
            migrationBuilder.RenameColumn(
                name: "JalmeRelCode",
                table: "BOMs",
                newName: "JalmeRelPackagingTemplateCode");

            // The false default gives existing rows a value, which a non-nullable column needs;
            // SQLite stores the flag as INTEGER.
            migrationBuilder.AddColumn<bool>(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored flag value.
            migrationBuilder.DropColumn(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs");

            // Renaming back restores the schema that existed before Up ran.
            migrationBuilder.RenameColumn(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs",
                newName: "JalmeRelCode");
        }
    }
}
