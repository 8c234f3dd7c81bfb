/*
 * Maps the shared data model onto a database through Entity Framework Core and is the one entry
 * point for querying and saving its entities. The caller supplies the provider and connection
 * through the constructor's options, and each instance then turns off lazy loading and adds its
 * own save interceptor. When EF Core first builds the model for this context type, OnModelCreating
 * applies one configuration object per entity type and then adds the seeded reference rows. Reads
 * and writes go through the DbSet properties or Set<T>(). Every SaveChanges on an instance passes
 * through the interceptor added in OnConfiguring.
 */
using Data.Context.Seeds;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.Configurations;
using Shared.Data.Interceptors;

namespace Shared.Data.DbContexts;

/// <summary>
/// The constructor takes DbContextOptions&lt;AppDbContext&gt;, typed to this exact class, and
/// sealing keeps any other context type from being built on those options.
/// </summary>
public sealed class AppDbContext : DbContext
{
    /// <summary>
    /// The DbContext base constructor assigns every public settable DbSet property, so `default!`
    /// only silences the nullable warning. Every set here is populated before the constructor body
    /// runs.
    /// </summary>
    public DbSet<Address> Addresses { get; set; } = default!;
    public DbSet<BOM> BOMs { get; set; } = default!;
    public DbSet<BOMLine> BOMLines { get; set; } = default!;
    public DbSet<Carrier> Carriers { get; set; } = default!;
    public DbSet<Company> Companies { get; set; } = default!;
    public DbSet<Country> Countries { get; set; } = default!;
    public DbSet<Customer> Customers { get; set; } = default!;
    public DbSet<CustomerAddress> CustomerAddresses { get; set; } = default!;
    public DbSet<Document> Documents { get; set; } = default!;
    public DbSet<DocumentLine> DocumentLines { get; set; } = default!;
    public DbSet<DocumentLineAllocation> DocumentLineAllocations { get; set; } = default!;
    public DbSet<DocumentStatus> DocumentStatuses { get; set; } = default!;
    public DbSet<DocumentStatusChange> DocumentStatusChanges { get; set; } = default!;
    public DbSet<DocumentType> DocumentTypes { get; set; } = default!;
    public DbSet<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMappings { get; set; } = default!;
    public DbSet<Driver> Drivers { get; set; } = default!;
    public DbSet<EggDefect> EggDefects { get; set; } = default!;
    public DbSet<EggGrader> EggGraders { get; set; } = default!;
    public DbSet<EggGraderProduct> EggGraderProducts { get; set; } = default!;
    public DbSet<EggGraderType> EggGraderTypes { get; set; } = default!;
    public DbSet<EggGrade> EggGrades { get; set; } = default!;
    public DbSet<EggGraderEquipment> EggGraderEquipments { get; set; } = default!;
    public DbSet<EggGraderEquipmentConsumable> EggGraderEquipmentConsumables { get; set; } = default!;
    public DbSet<EggGraderLayingHouse> EggGraderLayingHouses { get; set; } = default!;
    public DbSet<EggGraderProductionSystemMapping> EggGraderProductionSystemMappings { get; set; } = default!;
    public DbSet<EggGraderProductMapping> EggGraderProductMappings { get; set; } = default!;
    public DbSet<EggProducerSite> EggProducerSites { get; set; } = default!;
    public DbSet<EggProductionSystem> EggProductionSystems { get; set; } = default!;
    public DbSet<EggSize> EggSizes { get; set; } = default!;
    public DbSet<Employee> Employees { get; set; } = default!;
    public DbSet<HandlingUnit> HandlingUnits { get; set; } = default!;
    public DbSet<HandlingUnitProduct> HandlingUnitProducts { get; set; } = default!;
    public DbSet<HandlingUnitType> HandlingUnitTypes { get; set; } = default!;
    public DbSet<Location> Locations { get; set; } = default!;
    public DbSet<LocationType> LocationTypes { get; set; } = default!;
    public DbSet<Lot> Lots { get; set; } = default!;
    public DbSet<LotType> LotTypes { get; set; } = default!;
    public DbSet<OfflineShipment> OfflineShipments { get; set; } = default!;
    public DbSet<OfflineShipmentLine> OfflineShipmentLines { get; set; } = default!;
    public DbSet<OfflineShipmentLineAllocation> OfflineShipmentLineAllocations { get; set; } = default!;
    public DbSet<PackagingMaterialAllocation> PackagingMaterialAllocations { get; set; } = default!;
    public DbSet<PackagingMaterialType> PackagingMaterialTypes { get; set; } = default!;
    public DbSet<PackSpec> PackSpecs { get; set; } = default!;
    public DbSet<PackSpecLevel> PackSpecLevels { get; set; } = default!;
    public DbSet<PackSpecOperationType> PackSpecOperationTypes { get; set; } = default!;
    public DbSet<PackSpecProduct> PackSpecProducts { get; set; } = default!;
    public DbSet<PackSpecMaterial> PackSpecMaterials { get; set; } = default!;
    public DbSet<PackSpecWarehouse> PackSpecWarehouses { get; set; } = default!;
    public DbSet<Product> Products { get; set; } = default!;
    public DbSet<ProductEggSizeMapping> ProductEggSizeMappings { get; set; } = default!;
    public DbSet<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; set; } = default!;
    public DbSet<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappingMappings { get; set; } = default!;
    public DbSet<ProductPackaging> ProductPackagings { get; set; } = default!;
    public DbSet<ProductPackagingLine> ProductPackagingLines { get; set; } = default!;
    public DbSet<DocumentProductionBatch> DocumentProductionBatches { get; set; } = default!;
    public DbSet<ProductType> ProductTypes { get; set; } = default!;
    public DbSet<ProductSupplier> ProductSuppliers { get; set; } = default!;
    public DbSet<ProductUom> ProductUoms { get; set; } = default!;
    public DbSet<ProductionBatch> ProductionBatches { get; set; } = default!;
    public DbSet<ProductionRun> ProductionRuns { get; set; } = default!;
    public DbSet<ProductionRunBox> ProductionRunBoxes { get; set; } = default!;
    public DbSet<ProductionRunStatus> ProductionRunStatuses { get; set; } = default!;
    public DbSet<ProductionRunProduct> ProductionRunProducts { get; set; } = default!;
    public DbSet<ProductionRunProductBatch> ProductionRunProductBatches { get; set; } = default!;
    public DbSet<ProductionRunSupply> ProductionRunSupplies { get; set; } = default!;
    public DbSet<ProductionRunSupplyBatch> ProductionRunSupplyBatches { get; set; } = default!;
    public DbSet<ProductionRunSupplyStatus> ProductionRunSupplyStatuses { get; set; } = default!;
    public DbSet<ProductionRunProductionOrder> ProductionRunProductionOrders { get; set; } = default!;
    public DbSet<ProductionState> ProductionStates { get; set; } = default!;
    public DbSet<SequenceCounter> SequenceCounters { get; set; } = default!;
    /// <summary>
    /// The property has the same name as its entity type. C# resolves `Series` to the property in
    /// member access and to the type in type positions (the Color Color rule), so both uses compile
    /// inside this class.
    /// </summary>
    public DbSet<Series> Series { get; set; } = default!;
    public DbSet<StockTrackingType> StockTrackingTypes { get; set; } = default!;
    public DbSet<Supplier> Suppliers { get; set; } = default!;
    public DbSet<SupplierProductType> SupplierProductTypes { get; set; } = default!;
    public DbSet<Terminal> Terminals { get; set; } = default!;
    public DbSet<TerminalDocumentTemplateRule> TerminalDocumentTemplateRules { get; set; } = default!;
    public DbSet<TerminalScreen> TerminalScreens { get; set; } = default!;
    public DbSet<TerminalState> TerminalStates { get; set; } = default!;
    public DbSet<TerminalTemplate> TerminalTemplates { get; set; } = default!;
    public DbSet<TerminalTemplateScreen> TerminalTemplateScreens { get; set; } = default!;
    public DbSet<TerminalType> TerminalTypes { get; set; } = default!;
    public DbSet<TerminalPrinter> TerminalPrinters { get; set; } = default!;
    public DbSet<TradeLot> TradeLots { get; set; } = default!;
    /// <summary>
    /// Like Series, this property and the one below share names with their entity types, and unlike
    /// most sets here they are not pluralised. Queries must use `context.UOM` and
    /// `context.UOMCategory` exactly.
    /// </summary>
    public DbSet<UOM> UOM { get; set; } = default!;
    public DbSet<UOMCategory> UOMCategory { get; set; } = default!;
    public DbSet<User> Users { get; set; } = default!;
    public DbSet<Vehicle> Vehicles { get; set; } = default!;
    public DbSet<VersionInfo> VersionInfos { get; set; } = default!;

    /// <summary>
    /// The provider, connection string and other options come entirely from the caller. The context
    /// picks no database itself, and OnConfiguring only adds to what these options already hold.
    /// </summary>
    public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
    {
        // This is set per instance. A navigation that was not loaded by Include, by an explicit
        // Load, or by the related entity already being tracked stays null or empty when read, and
        // no query is issued. It only has an effect if lazy loading was set up in the options.
        // Code that reads navigations should therefore load them up front.
        ChangeTracker.LazyLoadingEnabled = false;
    }

    /// <summary>
    /// EF Core calls this while it initializes each context instance, after the constructor's
    /// options are in place. Anything added here is combined with those options and does not
    /// replace them.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Each context instance gets a new interceptor object, so any state it keeps lasts only as
        // long as that context. Registering it here, and not in the caller's options, means every
        // AppDbContext has it, however its options were built, including in tests or design-time
        // tooling. It hooks into SaveChanges, so bulk operations that bypass change tracking do
        // not go through it.
        optionsBuilder.AddInterceptors(new TimestampsSaveChangesInterceptor());
    }

    /// <summary>
    /// EF Core runs this once per context type and caches the built model for every later instance.
    /// Changes here therefore affect all instances, and instance state such as the options cannot
    /// change the model per instance.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        // Each ApplyConfiguration call adds its entity type to the model and runs that class's
        // Configure method on its builder. The order of these calls does not decide relationships,
        // because EF resolves foreign keys and navigations when the model is finalized. A
        // configuration may therefore refer to entity types that are configured further down. When
        // two calls set the same facet of one entity, the later call wins.
        modelBuilder.ApplyConfiguration(new AddressConfiguration());
        modelBuilder.ApplyConfiguration(new BOMConfiguration());
        modelBuilder.ApplyConfiguration(new BOMLineConfiguration());
        modelBuilder.ApplyConfiguration(new CarrierConfiguration());
        modelBuilder.ApplyConfiguration(new CompanyConfiguration());
        modelBuilder.ApplyConfiguration(new CountryConfiguration());
        modelBuilder.ApplyConfiguration(new CustomerConfiguration());
        modelBuilder.ApplyConfiguration(new CustomerAddressConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentLineConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentLineAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentStatusConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentStatusChangeConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentTypeConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentTypeDocumentStatusMappingConfiguration());
        modelBuilder.ApplyConfiguration(new DriverConfiguration());
        modelBuilder.ApplyConfiguration(new EggDefectConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderTypeConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderEquipmentConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderEquipmentConsumableConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderLayingHouseConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductionSystemMappingConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductMappingConfiguration());
        modelBuilder.ApplyConfiguration(new EggGradeConfiguration());
        modelBuilder.ApplyConfiguration(new EggProducerSiteConfiguration());
        modelBuilder.ApplyConfiguration(new EggProductionSystemConfiguration());
        modelBuilder.ApplyConfiguration(new EggSizeConfiguration());
        modelBuilder.ApplyConfiguration(new EmployeeConfiguration());
        // HandlingUnitType is configured before HandlingUnit here, while other pairs run the other
        // way round. As noted above, this order has no effect on the resulting foreign keys.
        modelBuilder.ApplyConfiguration(new HandlingUnitTypeConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitProductConfiguration());
        modelBuilder.ApplyConfiguration(new LocationConfiguration());
        modelBuilder.ApplyConfiguration(new LocationTypeConfiguration());
        modelBuilder.ApplyConfiguration(new LotConfiguration());
        modelBuilder.ApplyConfiguration(new LotTypeConfiguration());
        modelBuilder.ApplyConfiguration(new PackagingMaterialAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecLevelConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecMaterialConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecOperationTypeConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecProductConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecWarehouseConfiguration());
        modelBuilder.ApplyConfiguration(new ProductConfiguration());
        modelBuilder.ApplyConfiguration(new ProductEggSizeMappingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductHandlingUnitTypeMappingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductPackagingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductPackagingLineConfiguration());
        modelBuilder.ApplyConfiguration(new ProductTypeConfiguration());
        modelBuilder.ApplyConfiguration(new ProductSupplierConfiguration());
        modelBuilder.ApplyConfiguration(new ProductUomConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunBoxConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunStatusConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductionOrderConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyStatusConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionStateConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentLineConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentLineAllocationConfiguration());
        // Applying a configuration puts its entity type into the model, and into migrations, even
        // though the context exposes no DbSet property for it. Code reaches such a type through
        // Set<T>() or through navigations from related entities.
        modelBuilder.ApplyConfiguration(new OfflineShipmentStatusConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new SequenceCounterConfiguration());
        modelBuilder.ApplyConfiguration(new SeriesConfiguration());
        modelBuilder.ApplyConfiguration(new StockTrackingTypeConfiguration());
        modelBuilder.ApplyConfiguration(new SupplierConfiguration());
        modelBuilder.ApplyConfiguration(new SupplierProductTypeConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalDocumentTemplateRuleConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalScreenConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalStateConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTemplateConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTemplateScreenConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTypeConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalPrinterConfiguration());
        modelBuilder.ApplyConfiguration(new TradeLotConfiguration());
        modelBuilder.ApplyConfiguration(new UOMConfiguration());
        modelBuilder.ApplyConfiguration(new UOMCategoryConfiguration());
        modelBuilder.ApplyConfiguration(new UserConfiguration());
        modelBuilder.ApplyConfiguration(new VehicleConfiguration());
        // This is the last per-entity configuration. Every mapped type has been configured once
        // this call returns, and the reference-data seeding that follows adds its rows to the
        // completed model.
        modelBuilder.ApplyConfiguration(new VersionInfoConfiguration());

        // Reference rows the code finds by fixed id and code; migrations insert them.
        ReferenceDataSeeds.Apply(modelBuilder);
    }
}
