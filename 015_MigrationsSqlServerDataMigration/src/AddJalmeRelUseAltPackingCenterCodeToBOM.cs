/*
 * Changes the BOMs table's schema through Entity Framework Core: Up renames one column and adds a
 * non-nullable boolean flag column, and Down undoes both steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512102100_AddJalmeRelUseAltPackingCenterCodeToBOM")]
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the values already stored in the column.
            migrationBuilder.RenameColumn(
                name: "JalmeRelCode",
                table: "BOMs",
                newName: "JalmeRelPackagingTemplateCode");

            // Existing rows need a value for a non-nullable column, so the default sets each of
            // them to false.
            migrationBuilder.AddColumn<bool>(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs",
                type: "bit",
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

            // Renaming back keeps the column's data intact.
            migrationBuilder.RenameColumn(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs",
                newName: "JalmeRelCode");
        }
    }
}
