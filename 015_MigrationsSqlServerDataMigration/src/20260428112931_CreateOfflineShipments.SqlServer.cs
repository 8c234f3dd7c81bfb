/*
 * Reverts this migration's schema change by dropping three offline shipment tables, one after
 * another.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class CreateOfflineShipments : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Allocations go first, then lines, then shipments; if foreign keys link them,
            // dropping a referenced table earlier would fail.
            migrationBuilder.DropTable(name: "OfflineShipmentLineAllocations");
            migrationBuilder.DropTable(name: "OfflineShipmentLines");
            migrationBuilder.DropTable(name: "OfflineShipments");
        }
    }
}
