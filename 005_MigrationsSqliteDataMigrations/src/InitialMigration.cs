using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Locations and EggGraders reference each other (Locations.CountryId is dropped here,
            // EggGraders points at Locations), so these foreign keys are removed first; without
            // this, neither of the cycle's tables could be dropped before the other.
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_Countries_CountryId",
                table: "Locations");

            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_Locations_PackingCenterLocationId",
                table: "EggGraders");

            // Tables are dropped leaf-first: every table here must go before any table it
            // references, so a new table belongs above everything it points at and below
            // everything that points at it.
            migrationBuilder.DropTable(
                name: "Addresses");

            migrationBuilder.DropTable(
                name: "BOMLines");

            migrationBuilder.DropTable(
                name: "Company");

            migrationBuilder.DropTable(
                name: "DocumentLineAllocations");

            migrationBuilder.DropTable(
                name: "DocumentProductionBatches");

            migrationBuilder.DropTable(
                name: "DocumentStatusChanges");

            migrationBuilder.DropTable(
                name: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropTable(
                name: "EggGraderEquipmentConsumables");

            migrationBuilder.DropTable(
                name: "EggGraderLayingHouses");

            migrationBuilder.DropTable(
                name: "EggGraderProductionSystemMappings");

            migrationBuilder.DropTable(
                name: "EggGraderProductMappings");

            migrationBuilder.DropTable(
                name: "HandlingUnitProducts");

            migrationBuilder.DropTable(
                name: "PackagingMaterialAllocations");

            migrationBuilder.DropTable(
                name: "PackSpecOperationTypes");

            migrationBuilder.DropTable(
                name: "PackSpecProducts");

            migrationBuilder.DropTable(
                name: "PackSpecWarehouses");

            migrationBuilder.DropTable(
                name: "ProductEggSizeMappings");

            migrationBuilder.DropTable(
                name: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropTable(
                name: "ProductionRunBoxes");

            migrationBuilder.DropTable(
                name: "ProductionRunProductionOrders");

            migrationBuilder.DropTable(
                name: "ProductionRunSupplyBatches");

            migrationBuilder.DropTable(
                name: "ProductPackagingLines");

            migrationBuilder.DropTable(
                name: "ProductSuppliers");

            migrationBuilder.DropTable(
                name: "ProductUoms");

            migrationBuilder.DropTable(
                name: "SequenceCounters");

            migrationBuilder.DropTable(
                name: "SupplierLayingHouses");

            migrationBuilder.DropTable(
                name: "SupplierProductTypes");

            migrationBuilder.DropTable(
                name: "TerminalDocumentTemplateRules");

            migrationBuilder.DropTable(
                name: "TerminalPrinters");

            migrationBuilder.DropTable(
                name: "TerminalStates");

            migrationBuilder.DropTable(
                name: "TerminalTemplateScreens");

            migrationBuilder.DropTable(
                name: "VersionInfos");

            // From here on come tables that were still referenced by the join and detail tables
            // dropped above, such as DocumentLines by DocumentLineAllocations.
            migrationBuilder.DropTable(
                name: "DocumentLines");

            migrationBuilder.DropTable(
                name: "EggGraderEquipments");

            migrationBuilder.DropTable(
                name: "EggGraderProducts");

            migrationBuilder.DropTable(
                name: "HandlingUnits");

            migrationBuilder.DropTable(
                name: "PackSpecMaterials");

            migrationBuilder.DropTable(
                name: "ProductionRunProductBatches");

            migrationBuilder.DropTable(
                name: "ProductionRunSupplies");

            migrationBuilder.DropTable(
                name: "Terminals");

            migrationBuilder.DropTable(
                name: "TerminalScreens");

            migrationBuilder.DropTable(
                name: "PackSpecLevels");

            migrationBuilder.DropTable(
                name: "ProductionRunProducts");

            migrationBuilder.DropTable(
                name: "ProductionRunSupplyStatuses");

            migrationBuilder.DropTable(
                name: "TerminalTemplates");

            migrationBuilder.DropTable(
                name: "TerminalTypes");

            // PackSpecs is dropped only after its levels, materials, products, warehouses and
            // operation types, all of which hang off it.
            migrationBuilder.DropTable(
                name: "PackSpecs");

            // Documents outlives its lines, status changes and production batch links, which are
            // all gone by this point.
            migrationBuilder.DropTable(
                name: "Documents");

            migrationBuilder.DropTable(
                name: "ProductionStates");

            migrationBuilder.DropTable(
                name: "HandlingUnitTypes");

            migrationBuilder.DropTable(
                name: "BOMs");

            migrationBuilder.DropTable(
                name: "Carriers");

            migrationBuilder.DropTable(
                name: "CustomerAddresses");

            migrationBuilder.DropTable(
                name: "DocumentStatuses");

            migrationBuilder.DropTable(
                name: "DocumentTypes");

            migrationBuilder.DropTable(
                name: "Drivers");

            migrationBuilder.DropTable(
                name: "Lots");

            migrationBuilder.DropTable(
                name: "ProductPackagings");

            // Customers is dropped after CustomerAddresses, so the address rows never point at a
            // missing customer.
            migrationBuilder.DropTable(
                name: "Customers");

            migrationBuilder.DropTable(
                name: "Employees");

            migrationBuilder.DropTable(
                name: "Vehicles");

            migrationBuilder.DropTable(
                name: "ProductionBatches");

            migrationBuilder.DropTable(
                name: "Suppliers");

            migrationBuilder.DropTable(
                name: "TradeLots");

            // Products is dropped after every mapping, supplier, packaging and production run
            // table that references it.
            migrationBuilder.DropTable(
                name: "Products");

            migrationBuilder.DropTable(
                name: "Users");

            // ProductionRuns is dropped after its boxes, supplies, product batches and production
            // orders.
            migrationBuilder.DropTable(
                name: "ProductionRuns");

            migrationBuilder.DropTable(
                name: "Series");

            // Lookup tables such as egg defects, grades, sizes and statuses come near the end
            // because many earlier tables reference them.
            migrationBuilder.DropTable(
                name: "EggDefects");

            migrationBuilder.DropTable(
                name: "EggGrades");

            migrationBuilder.DropTable(
                name: "EggProductionSystems");

            migrationBuilder.DropTable(
                name: "EggSizes");

            migrationBuilder.DropTable(
                name: "ProductTypes");

            migrationBuilder.DropTable(
                name: "StockTrackingTypes");

            migrationBuilder.DropTable(
                name: "UOM");

            migrationBuilder.DropTable(
                name: "ProductionRunStatuses");

            migrationBuilder.DropTable(
                name: "LotTypes");

            migrationBuilder.DropTable(
                name: "UOMCategory");

            // Countries can only be dropped here because the foreign key from Locations was
            // removed at the start.
            migrationBuilder.DropTable(
                name: "Countries");

            // Locations and EggGraders depend on each other and only come last, once the foreign
            // key dropped at the start has broken that cycle.
            migrationBuilder.DropTable(
                name: "Locations");

            migrationBuilder.DropTable(
                name: "EggGraders");

            // LocationTypes and EggGraderType are dropped after the Locations and EggGraders
            // tables that reference them.
            migrationBuilder.DropTable(
                name: "LocationTypes");

            migrationBuilder.DropTable(
                name: "EggGraderType");
        }
    }
}
