using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <summary>
    /// The same step as the SQLite migration of this name, which the SQL Server project lacked;
    /// AddJalmeRelUseAltPackingCenterCodeToBOM renames the column it adds.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112717_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelCode",
                table: "BOMs",
                type: "nvarchar(max)",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "JalmeRelCode",
                table: "BOMs");
        }
    }
}
