using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [Migration("20260428112931_CreateOfflineShipments")]
    [DbContext(typeof(AppDbContext))]
    public partial class CreateOfflineShipments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "OfflineShipments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CarrierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeliveryCustomerAddressId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Barcode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerDocumentReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    LicensePlate = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Number = table.Column<int>(type: "int", nullable: false),
                    OfflineShipmentStatusCode = table.Column<int>(type: "int", nullable: false),
                    ShipmentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfflineShipments", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OfflineShipments_Carriers_CarrierId",
                        column: x => x.CarrierId,
                        principalTable: "Carriers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipments_CustomerAddresses_DeliveryCustomerAddressId",
                        column: x => x.DeliveryCustomerAddressId,
                        principalTable: "CustomerAddresses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipments_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipments_Locations_OriginLocationId",
                        column: x => x.OriginLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "OfflineShipmentLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OfflineShipmentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OriginDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginDocumentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    LineNumber = table.Column<int>(type: "int", nullable: false),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    OrderedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                    UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfflineShipmentLines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_DocumentLines_OriginDocumentLineId",
                        column: x => x.OriginDocumentLineId,
                        principalTable: "DocumentLines",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_Documents_OriginDocumentId",
                        column: x => x.OriginDocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_OfflineShipments_OfflineShipmentId",
                        column: x => x.OfflineShipmentId,
                        principalTable: "OfflineShipments",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "OfflineShipmentLineAllocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OfflineShipmentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    HandlingUnitIdentifier = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    LotCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                    UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                    UnitsPerPackage = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfflineShipmentLineAllocations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_OfflineShipmentLines_OfflineShipmentLineId",
                        column: x => x.OfflineShipmentLineId,
                        principalTable: "OfflineShipmentLines",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_IsDeleted",
                table: "OfflineShipmentLineAllocations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_MainUOMId",
                table: "OfflineShipmentLineAllocations",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_OfflineShipmentLineId",
                table: "OfflineShipmentLineAllocations",
                column: "OfflineShipmentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_ProductId",
                table: "OfflineShipmentLineAllocations",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_ProductPackagingId",
                table: "OfflineShipmentLineAllocations",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_UOMId",
                table: "OfflineShipmentLineAllocations",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_UpdatedAt",
                table: "OfflineShipmentLineAllocations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_IsDeleted",
                table: "OfflineShipmentLines",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_MainUOMId",
                table: "OfflineShipmentLines",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_OfflineShipmentId",
                table: "OfflineShipmentLines",
                column: "OfflineShipmentId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_OriginDocumentId",
                table: "OfflineShipmentLines",
                column: "OriginDocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_OriginDocumentLineId",
                table: "OfflineShipmentLines",
                column: "OriginDocumentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_ProductId",
                table: "OfflineShipmentLines",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_UOMId",
                table: "OfflineShipmentLines",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_UpdatedAt",
                table: "OfflineShipmentLines",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_CarrierId",
                table: "OfflineShipments",
                column: "CarrierId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_CustomerId",
                table: "OfflineShipments",
                column: "CustomerId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Date",
                table: "OfflineShipments",
                column: "Date");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_DeliveryCustomerAddressId",
                table: "OfflineShipments",
                column: "DeliveryCustomerAddressId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_IsDeleted",
                table: "OfflineShipments",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Number",
                table: "OfflineShipments",
                column: "Number");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_OriginLocationId",
                table: "OfflineShipments",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_UpdatedAt",
                table: "OfflineShipments",
                column: "UpdatedAt");
        }
    }
}
