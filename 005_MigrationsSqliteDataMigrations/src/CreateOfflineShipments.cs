#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateOfflineShipments : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops run dependents first, allocations before lines before shipments, so no table
            // is removed while another still holds a foreign key to it.
            migrationBuilder.DropTable(
                name: "OfflineShipmentLineAllocations");

            // Lines go after their allocations and before shipments.
            migrationBuilder.DropTable(
                name: "OfflineShipmentLines");

            migrationBuilder.DropTable(
                name: "OfflineShipments");
        }
    }
}
