using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations {
    [DbContext(typeof(AppDbContext))]
    [Migration("20260421161923_CreateEggProducerSite")]
    public partial class CreateEggProducerSite : Migration {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<Guid>(
                name: "EggProducerSiteId",
                table: "ProductionRunSupplies",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "EggProducerSiteId",
                table: "Locations",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "EggProducerSites",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    AltCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProducerTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggProducerSites", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EggProducerSites_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_EggProducerSites_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_EggProducerSiteId",
                table: "ProductionRunSupplies",
                column: "EggProducerSiteId");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggProducerSiteId",
                table: "Locations",
                column: "EggProducerSiteId");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_Code",
                table: "EggProducerSites",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_EggProductionSystemId",
                table: "EggProducerSites",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_IsDeleted",
                table: "EggProducerSites",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_SupplierId",
                table: "EggProducerSites",
                column: "SupplierId");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_UpdatedAt",
                table: "EggProducerSites",
                column: "UpdatedAt");

            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggProducerSites_EggProducerSiteId",
                table: "Locations",
                column: "EggProducerSiteId",
                principalTable: "EggProducerSites",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplies_EggProducerSites_EggProducerSiteId",
                table: "ProductionRunSupplies",
                column: "EggProducerSiteId",
                principalTable: "EggProducerSites",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_EggProducerSites_EggProducerSiteId",
                table: "Locations");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplies_EggProducerSites_EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropTable(
                name: "EggProducerSites");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_Locations_EggProducerSiteId",
                table: "Locations");

            migrationBuilder.DropColumn(
                name: "EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropColumn(
                name: "EggProducerSiteId",
                table: "Locations");
        }
    }

}
