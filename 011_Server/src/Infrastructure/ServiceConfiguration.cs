/*
 * Registers the server's services with the dependency injection container. It sets up an in-memory
 * EF Core second-level query cache, Serilog logging, update and version services, and settings
 * loading. It then adds an AppDbContext whose provider, SQLite or SQL Server, is picked from those
 * settings each time a scope builds its options. The rest maps repository and service interfaces,
 * plus a few concrete helper classes, to their database-backed implementations, mostly as
 * transient. Factory lambdas here run only when their service is resolved, not while registering,
 * so they can rely on registrations made later in the same method.
 */
using Data.Context;
using EFCoreSecondLevelCacheInterceptor;
using Microsoft.EntityFrameworkCore;
using Reporting.Interfaces;
using Reporting.Services;
using Serilog;
using Server.BackgroundServices;
using Server.Configuration;
using Server.Services;
using Shared.Common.Enums;
using Shared.Common.Services;
using Shared.Data.DbContexts;
using Shared.Data.Interfaces;
using Shared.Data.Services;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.DB.Validators;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Interfaces;
using Shared.Services;
using Velopack.Locators;

namespace Server.Infrastructure
{
	/// <summary>
	/// Holds the single static registration entry point; it keeps no state of its own.
	/// </summary>
	public static class ServiceConfiguration
	{
		/// <summary>
		/// Has to run before the service provider is built, because registrations added after that
		/// are not seen by the built provider. Registering an interface a second time adds another
		/// entry, and single-service resolution then returns the last one.
		/// </summary>
		public static void ConfigureServices(IServiceCollection services)
		{
			// Cached query results live in process memory under keys prefixed "EF_" and expire 30
			// minutes after being stored, however often they are read. If the caching provider
			// fails, queries go straight to the database for one minute before the cache is tried
			// again. Every query is cached, but only contexts that carry the
			// SecondLevelCacheInterceptor take part, which the DbContext setup below adds only in
			// its SQL Server branch.
			services.AddEFSecondLevelCache(options =>
				options.UseMemoryCacheProvider()
					.ConfigureLogging(false)
					.UseCacheKeyPrefix("EF_")
					.UseDbCallsIfCachingProviderIsDown(TimeSpan.FromMinutes(1))
					.CacheAllQueries(CacheExpirationMode.Absolute, TimeSpan.FromMinutes(30))
			);

			// Register memory cache
			services.AddMemoryCache();

			services.AddLogging(loggingBuilder =>
			{
				// Sends ILogger output through Serilog, so sinks and formatting come from the
				// Serilog logger configuration and not from this builder.
				loggingBuilder.AddSerilog();
				loggingBuilder.SetMinimumLevel(LogLevel.Warning);  // Only Warning, Error, and Critical from all categories
			});

			// A singleton, so every consumer shares one VelopackService for the whole process.
			services.AddSingleton<VelopackService>();
			// Runs once, when IAppHelperService is first resolved, and the result is then shared
			// as a singleton. It asks the platform's Velopack locator for the installed version.
			services.AddSingleton<IAppHelperService>(serviceProvider => {
				var velopackLocator = VelopackLocator.CreateDefaultForPlatform();
				var currentlyInstalledVersion = velopackLocator.CurrentlyInstalledVersion;
				// hasUpdated is true exactly when the locator reports a non-null installed
				// version. The same version object is passed on, so a null version always goes
				// with hasUpdated false.
				return new AppHelperService(ApplicationType.Server, hasUpdated:  currentlyInstalledVersion is not null, currentlyInstalledVersion);
			});
			// Scoped, like AppDbContext, so it has to be resolved inside a scope and not from the
			// root provider.
			services.AddScoped<IMigrationService, EfCoreMigrationService>();
			services.AddTransient<UpdateDownloaderService>();
			// The host creates this hosted service once and starts it with the application. Any
			// transient it takes through its constructor therefore lives as long as the service
			// does.
			services.AddHostedService<UpdateDownloadBackgroundService>();
			// A single SettingsManager is shared, so the AppSettings factory below always loads
			// through the same instance.
			services.AddSingleton<SettingsManager>();
			// Transient with a factory, so every resolution calls LoadSettings again and the
			// container never hands out a shared AppSettings instance.
			services.AddTransient<AppSettings>(serviceProvider => {
				// Get the settings manager and load settings
				var settingsManager = serviceProvider.GetRequiredService<SettingsManager>();
				return settingsManager.LoadSettings();
			});

			// Configure DbContext based on settings
			services.AddDbContext<AppDbContext>((serviceProvider, options) => {
				// Both lifetimes are Scoped, so this lambda runs again for each new scope and
				// reads fresh AppSettings each time. For example, if the configured provider
				// changes from Sqlite to SqlServer, contexts in later scopes connect to SQL Server
				// without a restart.
				var appHelper = serviceProvider.GetRequiredService<IAppHelperService>();
				var appSettings = serviceProvider.GetRequiredService<AppSettings>();

				// Only the Sqlite value takes this branch. Any other DatabaseProvider value falls
				// through to SQL Server.
				if (appSettings.Database.DatabaseProvider == DatabaseProvider.Sqlite) {
					// The SQLite connection string is built from the application's permanent data
					// directory, so the database location follows that directory.
					options.UseSqlite(appSettings.Database.Sqlite.GetConnectionString(appHelper.PermanentDataDirectory),
						b => {
							// Each provider keeps its migrations in its own assembly. These names
							// must match the real assembly names, or applying migrations fails to
							// find them.
							b.MigrationsAssembly("Migrations.Sqlite");
							// With split queries, a query that includes related collections runs
							// as several SQL statements instead of one large join. This avoids
							// repeating the parent row for every child row.
							b.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
						});
				}
				else {
					// Besides choosing SQL Server, this branch attaches the interceptor registered
					// by AddEFSecondLevelCache. That makes SQL Server the only provider whose
					// queries use the 30-minute cache, while SQLite contexts always query the
					// database.
					options.UseSqlServer(appSettings.Database.SqlServer.GetConnectionString(), sqlServerOptions => {
						sqlServerOptions.MigrationsAssembly("Migrations.SqlServer");
						sqlServerOptions.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
					})
				    .AddInterceptors(serviceProvider.GetRequiredService<SecondLevelCacheInterceptor>());
				}
			}, contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);


			// DB business services
			services.AddTransient<DBSupplierValidator>();
			// A singleton, so one event store is shared by every scope and by every transient
			// service that depends on it.
			services.AddSingleton<IEntityEventStore, EntityEventStore>();
			services.AddTransient<IAddressRepository, DBAddressRepository>();
			services.AddTransient<IAddressService, DBAddressService>();
			// Resolved through IAuthService like the other services, with a new instance for each
			// injection.
			services.AddTransient<IAuthService, DBAuthService>(); //auth
			services.AddTransient<IBOMRepository, DBBOMRepository>();
			services.AddTransient<IBOMService, DBBOMService>();
			services.AddTransient<IBOMLineRepository, DBBOMLineRepository>();
			services.AddTransient<ICarrierRepository, DBCarrierRepository>();
			services.AddTransient<ICarrierService, DBCarrierService>();
			services.AddTransient<IJalmeRelService, DBJalmeRelService>();
			services.AddTransient<ICompanyRepository, DBCompanyRepository>();
			services.AddTransient<ICompanyService, DBCompanyService>();
			services.AddTransient<ICountryRepository, DBCountryRepository>();
			services.AddTransient<ICountryService, DBCountryService>();
			services.AddTransient<ICustomerRepository, DBCustomerRepository>();
			services.AddTransient<ICustomerService, DBCustomerService>();
			services.AddTransient<ICustomerShippingAddressRepository, DBCustomerShippingAddressRepository>();
			// Registered like the DB services, but the implementation type has no DB prefix.
			services.AddTransient<IDiagnosticsService, DiagnosticsService>();
			services.AddTransient<IDocumentRepository, DBDocumentRepository>();
			services.AddTransient<IDocumentService, DBDocumentService>();
			// A singleton, so document leases recorded by one request are visible to every other
			// request in the process.
			services.AddSingleton<IDocumentLeaseStore, Cache.MemoryDocumentLeaseStore>();
			services.AddTransient<IDocumentLineRepository, DBDocumentLineRepository>();
			services.AddTransient<IDocumentLineService, DBDocumentLineService>();
			services.AddTransient<IDocumentLineAllocationRepository, DBDocumentLineAllocationRepository>();
			services.AddTransient<IDocumentLineAllocationService, DBDocumentLineAllocationService>();
			services.AddTransient<IDocumentProductionBatchRepository, DBDocumentProductionBatchRepository>();
			services.AddTransient<IDocumentStatusRepository, DBDocumentStatusRepository>();
			services.AddTransient<IDocumentStatusService, DBDocumentStatusService>();
			services.AddTransient<IDocumentStatusChangeRepository, DBDocumentStatusChangeRepository>();
			services.AddTransient<IDocumentTypeRepository, DBDocumentTypeRepository>();
			services.AddTransient<IDocumentTypeService, DBDocumentTypeService>();
			services.AddTransient<IDocumentTypeDocumentStatusMappingRepository, DBDocumentTypeDocumentStatusMappingRepository>();
			services.AddTransient<IDocumentTypeDocumentStatusMappingService, DBDocumentTypeDocumentStatusMappingService>();
			services.AddTransient<IDriverRepository, DBDriverRepository>();
			services.AddTransient<IDriverService, DBDriverService>();
			services.AddTransient<IEggDefectRepository, DBEggDefectRepository>();
			services.AddTransient<IEggDefectService, DBEggDefectService>();
			services.AddTransient<IEggGraderProductionSystemMappingRepository, DBEggGraderProductionSystemMappingRepository>();
			services.AddTransient<IEggGraderProductionSystemMappingService, DBEggGraderProductionSystemMappingService>();
			services.AddTransient<IEggGraderRepository, DBEggGraderRepository>();
			services.AddTransient<IEggGraderService, DBEggGraderService>();
			services.AddTransient<IEggGraderEquipmentRepository, DBEggGraderEquipmentRepository>();
			services.AddTransient<IEggGraderEquipmentConsumableRepository, DBEggGraderEquipmentConsumableRepository>();
			services.AddTransient<IEggGraderLayingHouseRepository, DBEggGraderLayingHouseRepository>();
			services.AddTransient<IEggGraderProductMappingRepository, DBEggGraderProductMappingRepository>();
			services.AddTransient<IEggGraderProductRepository, DBEggGraderProductRepository>();
			services.AddTransient<IEggGraderProductService, DBEggGraderProductService>();
			services.AddTransient<IEggGraderTypeRepository, DBEggGraderTypeRepository>();
			services.AddTransient<IEggGraderTypeService, DBEggGraderTypeService>();
			services.AddTransient<IEggGradeRepository, DBEggGradeRepository>();
			services.AddTransient<IEggGradeService, DBEggGradeService>();
			services.AddTransient<IEggProducerSiteRepository, DBEggProducerSiteRepository>();
			services.AddTransient<IEggProducerSiteService, DBEggProducerSiteService>();
			services.AddTransient<IEggSizeRepository, DBEggSizeRepository>();
			services.AddTransient<IEggSizeService, DBEggSizeService>();
			services.AddTransient<IEggProductionSystemRepository, DBEggProductionSystemRepository>();
			services.AddTransient<IEggProductionSystemService, DBEggProductionSystemService>();
			services.AddTransient<IEmployeeRepository, DBEmployeeRepository>();
			services.AddTransient<IEmployeeService, DBEmployeeService>();
			services.AddTransient<IInventoryRepository, DBInventoryRepository>();
			services.AddTransient<IInventoryService, DBInventoryService>();
			services.AddTransient<ILocationRepository, DBLocationRepository>();
			// Scoped, unlike its repository above. Within one scope every consumer shares the same
			// DBLocationService, while each transient repository is created again for each
			// injection.
			services.AddScoped<ILocationService, DBLocationService>();
			services.AddTransient<ILocationTypeRepository, DBLocationTypeRepository>();
			services.AddTransient<ILocationTypeService, DBLocationTypeService>();
			services.AddTransient<ILotRepository, DBLotRepository>();
			// Scoped, so one lot service instance is shared per scope.
			services.AddScoped<ILotService, DBLotService>();
			services.AddTransient<ILotTypeRepository, DBLotTypeRepository>();
			services.AddScoped<ILotTypeService, DBLotTypeService>();
			services.AddTransient<IHandlingUnitRepository, DBHandlingUnitRepository>();
			services.AddTransient<IHandlingUnitService, DBHandlingUnitService>();
			services.AddTransient<IHandlingUnitTypeRepository, DBHandlingUnitTypeRepository>();
			services.AddScoped<IHandlingUnitTypeService, DBHandlingUnitTypeService>();
			services.AddTransient<IOfflineShipmentRepository, DBOfflineShipmentRepository>();
			services.AddTransient<IOfflineShipmentService, DBOfflineShipmentService>();
			services.AddTransient<IOfflineShipmentLineRepository, DBOfflineShipmentLineRepository>();
			services.AddTransient<IOfflineShipmentLineAllocationRepository, DBOfflineShipmentLineAllocationRepository>();
			services.AddTransient<IPackagingMaterialService, DBPackagingMaterialService>();
			services.AddTransient<IPackagingMaterialTypeRepository, DBPackagingMaterialTypeRepository>();
			services.AddTransient<IPackagingMaterialTypeService, DBPackagingMaterialTypeService>();
			services.AddTransient<IPackagingMaterialAllocationRepository, DBPackagingMaterialAllocationRepository>();
			services.AddTransient<IPackSpecLevelRepository, DBPackSpecLevelRepository>();
			services.AddTransient<IPackSpecLevelService, DBPackSpecLevelService>();
			services.AddTransient<IPackSpecMaterialRepository, DBPackSpecMaterialRepository>(); 
			services.AddTransient<IPackSpecMaterialService, DBPackSpecMaterialService>();
			services.AddTransient<IPackSpecOperationTypeRepository, DBPackSpecOperationTypeRepository>();
			services.AddTransient<IPackSpecProductRepository, DBPackSpecProductRepository>();
			services.AddTransient<IPackSpecProductService, DBPackSpecProductService>();
			services.AddTransient<IPackSpecRepository, DBPackSpecRepository>();
			services.AddTransient<IPackSpecService, DBPackSpecService>();
			services.AddTransient<IProductHandlingUnitTypeMappingRepository, DBProductHandlingUnitTypeMappingRepository>();
			// Scoped, while the matching repository above is transient.
			services.AddScoped<IProductHandlingUnitTypeMappingService, DBProductHandlingUnitTypeMappingService>();
			services.AddTransient<IProductEggSizeMappingRepository, DBProductEggSizeMappingRepository>();
			services.AddTransient<IProductEggSizeMappingService, DBProductEggSizeMappingService>();
			services.AddTransient<IProductRepository, DBProductRepository>();
			services.AddTransient<IProductService, DBProductService>();
			services.AddTransient<IProductPackagingRepository, DBProductPackagingRepository>();
			services.AddTransient<IProductPackagingService, DBProductPackagingService>();
			services.AddTransient<IProductPackagingLineRepository, DBProductPackagingLineRepository>();
			services.AddTransient<IProductTypeRepository, DBProductTypeRepository>();
			services.AddTransient<IProductTypeService, DBProductTypeService>();
			services.AddTransient<IProductSupplierRepository, DBProductSupplierRepository>();
			services.AddTransient<IProductUomRepository, DBProductUomRepository>();
			// Registered by its concrete type, so consumers must ask for
			// ProductionReplenishmentService itself and not an interface.
			services.AddTransient<ProductionReplenishmentService>();
			services.AddTransient<IProductionBatchRepository, DBProductionBatchRepository>();
			services.AddTransient<IProductionBatchService, DBProductionBatchService>();
			services.AddTransient<IProductionRunRepository, DBProductionRunRepository>();
			services.AddTransient<IProductionRunService, DBProductionRunService>();
			services.AddTransient<IProductionRunBoxRepository, DBProductionRunBoxRepository>();
			services.AddTransient<IProductionRunProductRepository, DBProductionRunProductRepository>();
			services.AddTransient<IProductionRunProductBatchRepository, DBProductionRunProductBatchRepository>();
			services.AddTransient<IProductionRunSupplyRepository, DBProductionRunSupplyRepository>();
			services.AddTransient<IProductionRunSupplyBatchRepository, DBProductionRunSupplyBatchRepository>();
			services.AddTransient<IProductionRunSupplyStatusRepository, DBProductionRunSupplyStatusRepository>();
			services.AddTransient<IProductionRunSupplyStatusService, DBProductionRunSupplyStatusService>();
			services.AddTransient<IProductionRunStatusRepository, DBProductionRunStatusRepository>();
			services.AddTransient<IProductionRunStatusService, DBProductionRunStatusService>();
			services.AddTransient<IProductionStateRepository, DBProductionStateRepository>();
			services.AddTransient<IProductionStateService, DBProductionStateService>();
			services.AddTransient<ISequenceCounterRepository, DBSequenceCounterRepository>();
			// Scoped, so every consumer within a scope shares the same sequence counter service
			// instance.
			services.AddScoped<ISequenceCounterService, DBSequenceCounterService>();
			services.AddTransient<ISeriesRepository, DBSeriesRepository>();
			services.AddTransient<ISeriesService, DBSeriesService>();
			// Concrete helper registrations, like this one and the next, are resolved by class
			// type and created fresh for each injection.
			services.AddTransient<SeriesHelperService>();
			services.AddTransient<StockMovementHelperService>();
			services.AddTransient<IStockTrackingTypeRepository, DBStockTrackingTypeRepository>();
			services.AddTransient<IStockTrackingTypeService, DBStockTrackingTypeService>();
			services.AddTransient<ISupplierRepository, DBSupplierRepository>();
			services.AddTransient<ISupplierService, DBSupplierService>();
			// The only repository registered as scoped, so a singleton must not depend on it.
			services.AddScoped<ISupplierProductTypeRepository, DBSupplierProductTypeRepository>();
			services.AddTransient<ITerminalRepository, DBTerminalRepository>();
			// A concrete helper, created per injection, registered between the terminal repository
			// and the terminal service.
			services.AddTransient<TerminalHelperService>();
			services.AddTransient<ITerminalService, DBTerminalService>();
			services.AddTransient<ITerminalDocumentTemplateRuleRepository, DBTerminalDocumentTemplateRuleRepository>();
			services.AddTransient<ITerminalScreenRepository, DBTerminalScreenRepository>();
			services.AddTransient<ITerminalScreenService, DBTerminalScreenService>();
			services.AddTransient<ITerminalStateRepository, DBTerminalStateRepository>();
			services.AddTransient<ITerminalStateService, DBTerminalStateService>();
			services.AddTransient<ITerminalTemplateRepository, DBTerminalTemplateRepository>();
			services.AddTransient<ITerminalTemplateService, DBTerminalTemplateService>();
			services.AddTransient<ITerminalTemplateScreenRepository, DBTerminalTemplateScreenRepository>();
			// Scoped, while the matching template-screen repository above is transient.
			services.AddScoped<ITerminalTemplateScreenService, DBTerminalTemplateScreenService>();
			services.AddTransient<ITerminalTypeRepository, DBTerminalTypeRepository>();
			services.AddTransient<ITerminalTypeService, DBTerminalTypeService>();
			services.AddTransient<ITerminalPrinterRepository, DBTerminalPrinterRepository>();
			services.AddTransient<ITerminalPrinterService, DBTerminalPrinterService>();
			services.AddTransient<ITradeLotRepository, DBTradeLotRepository>();
			// Scoped, so one trade lot service instance is shared per scope.
			services.AddScoped<ITradeLotService, DBTradeLotService>();
			services.AddTransient<IUOMRepository, DBUOMRepository>();
			// The UOM and UOM category services are scoped, while their repositories are
			// transient.
			services.AddScoped<IUOMService, DBUOMService>();
			services.AddTransient<IUOMCategoryRepository, DBUOMCategoryRepository>();
			services.AddScoped<IUOMCategoryService, DBUOMCategoryService>();
			services.AddTransient<IUserRepository, DBUserRepository>();
			services.AddTransient<IUserService, DBUserService>();
			services.AddTransient<IVehicleRepository, DBVehicleRepository>();
			// Scoped, so one vehicle service instance is shared per scope.
			services.AddScoped<IVehicleService, DBVehicleService>();
			// Report file handling uses the local implementation, with one instance shared within
			// each scope.
			services.AddScoped<IReportFileService, LocalReportFileService>(); 
			// Registered by its concrete type as scoped, so it has to be resolved within a scope.
			services.AddScoped<ReportTypeService>();
		}
	}
}
