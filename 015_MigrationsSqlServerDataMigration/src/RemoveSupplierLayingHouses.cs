/*
 * Up drops the SupplierLayingHouses table outright. Down recreates only its schema: the columns,
 * the primary key and the IsDeleted and UpdatedAt indexes.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>
/// The same step as the SQLite migration of this name, which the SQL Server project lacked: the
/// laying houses became egg producer sites (BackfillEggProducerSites), so their table goes.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260428140404_RemoveSupplierLayingHouses")]
public partial class RemoveSupplierLayingHouses : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping the table deletes its rows and its indexes with it; this migration copies none
        // of them anywhere.
        migrationBuilder.DropTable(
            name: "SupplierLayingHouses");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rebuilds the columns only, so rows removed by Up stay gone after Down. EggProducerCode
        // comes back limited to ten characters.
        migrationBuilder.CreateTable(
            name: "SupplierLayingHouses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggProducerCode = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false)
            },
            constraints: table =>
            {
                // The Guid Id is restored as the only key; no foreign key on SupplierId is
                // recreated here.
                table.PrimaryKey("PK_SupplierLayingHouses", x => x.Id);
            });

        // The same IsDeleted index that CreateOfflineShipmentStatuses gives its new table.
        migrationBuilder.CreateIndex(
            name: "IX_SupplierLayingHouses_IsDeleted",
            table: "SupplierLayingHouses",
            column: "IsDeleted");

        // The matching UpdatedAt index, completing the table as it stood before Up.
        migrationBuilder.CreateIndex(
            name: "IX_SupplierLayingHouses_UpdatedAt",
            table: "SupplierLayingHouses",
            column: "UpdatedAt");
    }
}
