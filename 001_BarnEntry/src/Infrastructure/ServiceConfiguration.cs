/*
 * Builds the dependency injection setup for the BarnEntry app, which is centred on a local SQLite
 * database. A single call registers Serilog-backed logging, an app helper built from the Velopack
 * install state, the database repositories and services, keyed Api and DB variants of a few
 * services, the long-lived session, sync, event and API client singletons, the terminal windows
 * and view models, and the scoped AppDbContext. The options factory for the context reads the data
 * directory from the app helper and attaches the WAL interceptor, so both must stay registered in
 * the same collection. No service is resolved here; resolution only begins once the caller builds
 * a provider from the collection.
 */
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Reporting.Services;
using Serilog;
using Shared.Client;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Network;
using Shared.Client.Services;
using Shared.Common.Enums;
using Shared.Common.Services;
using BarnEntry.Configuration;
using BarnEntry.Hubs;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.DB.Validators;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Interfaces;
using Shared.Services;
using Shared.Data.Interceptors;
using Shared.Data.DbContexts;
using BarnEntry.Managers;
using BarnEntry.Services;
using BarnEntry.Views;
using Reporting.Wpf.Managers;
using Reporting.Wpf.Services;
using Shared.Client.Wpf.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Windows;
using Shared.Data.Interfaces;
using Shared.Data.Services;
using Shared.Ui.Interfaces;
using Shared.Wpf.Helper;
using Shared.Wpf.Managers;

namespace BarnEntry.Infrastructure
{
    /// <summary>
    /// Static, with no fields, so it keeps no state between calls and needs no instance.
    /// </summary>
    public static class ServiceConfiguration
    {
        /// <summary>
        /// Adds every registration to the given collection and returns nothing. Call it once,
        /// before the provider is built, because a provider does not see registrations added after
        /// it is built. A second call would add duplicate entries, and for a single-service request
        /// the last registration of a type wins.
        /// </summary>
        public static void ConfigureServices(IServiceCollection collection)
        {
            collection.AddLogging(loggingBuilder =>
            {
                // dispose: true gives the provider ownership of the static Serilog logger, so that
                // logger is flushed and disposed when the provider is disposed. With no logger
                // passed, the static Log.Logger is used, and its sinks decide where the output
                // goes.
                loggingBuilder.AddSerilog(dispose: true);
                // This filter runs in Microsoft.Extensions.Logging before anything reaches
                // Serilog. A LogInformation or LogDebug call from any injected ILogger is dropped
                // here, while LogWarning, LogError and LogCritical pass through.
                loggingBuilder.SetMinimumLevel(LogLevel.Warning);
            });

            // API services (client-side)
            collection.AddTransient<ApiReleaseService>();

            // The factory runs once, on the first request for IAppHelperService, and that instance
            // is reused afterwards. Only the interface is registered, so a request for the
            // AppHelperService class itself is not resolved.
            collection.AddSingleton<IAppHelperService, AppHelperService>(serviceProvider =>
            {
                // The second argument is true only when Velopack reports an installed version.
                // When no installed version is found, CurrentlyInstalledVersion is null, so the
                // flag is false and null is passed as the version.
                var velopackLocator = Velopack.Locators.VelopackLocator.CreateDefaultForPlatform();
                return new AppHelperService(
                    ApplicationType.BarnEntry,
                    velopackLocator.CurrentlyInstalledVersion != null,
                    velopackLocator.CurrentlyInstalledVersion);
            });

            // SQLite WAL interceptor
            collection.AddSingleton<SqliteWalInterceptor>();
            // Migrates the local database at start, in its own scope.
            collection.AddScoped<IMigrationService, EfCoreMigrationService>();

            // Shared repositories (direct DB access)
            collection.AddTransient<IVehicleRepository, DBVehicleRepository>();
            // Transient, so every constructor that asks for one of these interfaces gets a new
            // instance, and no repository object is shared between two consumers.
            collection.AddTransient<ISupplierRepository, DBSupplierRepository>();
            collection.AddTransient<ISupplierProductTypeRepository, DBSupplierProductTypeRepository>();
            collection.AddTransient<IUserRepository, DBUserRepository>();
            collection.AddTransient<IUOMCategoryRepository, DBUOMCategoryRepository>();
            collection.AddTransient<IUOMRepository, DBUOMRepository>();
            collection.AddTransient<ITerminalTemplateScreenRepository, DBTerminalTemplateScreenRepository>();
            collection.AddTransient<ITerminalTemplateRepository, DBTerminalTemplateRepository>();
            collection.AddTransient<ITerminalDocumentTemplateRuleRepository, DBTerminalDocumentTemplateRuleRepository>();
            collection.AddTransient<ITerminalStateRepository, DBTerminalStateRepository>();
            collection.AddTransient<ITerminalScreenRepository, DBTerminalScreenRepository>();
            collection.AddTransient<ITerminalRepository, DBTerminalRepository>();
            collection.AddTransient<IStockTrackingTypeRepository, DBStockTrackingTypeRepository>();
            collection.AddTransient<ISeriesRepository, DBSeriesRepository>();
            collection.AddTransient<IProductionRunProductRepository, DBProductionRunProductRepository>();
            collection.AddTransient<IProductionRunBoxRepository, DBProductionRunBoxRepository>();
            collection.AddTransient<ISequenceCounterRepository, DBSequenceCounterRepository>();
            collection.AddTransient<IProductionRunRepository, DBProductionRunRepository>();
            collection.AddTransient<IProductUomRepository, DBProductUomRepository>();
            collection.AddTransient<IProductTypeRepository, DBProductTypeRepository>();
            collection.AddTransient<IProductionStateRepository, DBProductionStateRepository>();
            collection.AddTransient<IProductSupplierRepository, DBProductSupplierRepository>();
            collection.AddTransient<IProductRepository, DBProductRepository>();
            collection.AddTransient<IProductionRunSupplyStatusRepository, DBProductionRunSupplyStatusRepository>();
            collection.AddTransient<IProductionRunSupplyBatchRepository, DBProductionRunSupplyBatchRepository>();
            collection.AddTransient<IProductionRunSupplyRepository, DBProductionRunSupplyRepository>();
            collection.AddTransient<IProductionRunStatusRepository, DBProductionRunStatusRepository>();
            collection.AddTransient<IProductionRunProductBatchRepository, DBProductionRunProductBatchRepository>();
            collection.AddTransient<IProductionBatchRepository, DBProductionBatchRepository>();
            collection.AddTransient<IProductPackagingLineRepository, DBProductPackagingLineRepository>();
            collection.AddTransient<IProductPackagingRepository, DBProductPackagingRepository>();
            collection.AddTransient<IProductEggSizeMappingRepository, DBProductEggSizeMappingRepository>();
            collection.AddTransient<IProductHandlingUnitTypeMappingRepository, DBProductHandlingUnitTypeMappingRepository>();
            collection.AddTransient<IPackSpecProductRepository, DBPackSpecProductRepository>();
            collection.AddTransient<IPackSpecOperationTypeRepository, DBPackSpecOperationTypeRepository>();
            collection.AddTransient<IPackSpecRepository, DBPackSpecRepository>();
            collection.AddTransient<IPackSpecMaterialRepository, DBPackSpecMaterialRepository>();
            collection.AddTransient<IPackSpecLevelRepository, DBPackSpecLevelRepository>();
            collection.AddTransient<IPackagingMaterialAllocationRepository, DBPackagingMaterialAllocationRepository>();
            collection.AddTransient<IOfflineShipmentLineAllocationRepository, DBOfflineShipmentLineAllocationRepository>();
            collection.AddTransient<IOfflineShipmentLineRepository, DBOfflineShipmentLineRepository>();
            collection.AddTransient<IOfflineShipmentRepository, DBOfflineShipmentRepository>();
            collection.AddTransient<IHandlingUnitTypeRepository, DBHandlingUnitTypeRepository>();
            collection.AddTransient<IHandlingUnitRepository, DBHandlingUnitRepository>();
            collection.AddTransient<ILotTypeRepository, DBLotTypeRepository>();
            collection.AddTransient<ILotRepository, DBLotRepository>();
            collection.AddTransient<ILocationTypeRepository, DBLocationTypeRepository>();
            collection.AddTransient<ILocationRepository, DBLocationRepository>();
            collection.AddTransient<IInventoryRepository, DBInventoryRepository>();
            collection.AddTransient<IEmployeeRepository, DBEmployeeRepository>();
            collection.AddTransient<IEggSizeRepository, DBEggSizeRepository>();
            collection.AddTransient<IEggProductionSystemRepository, DBEggProductionSystemRepository>();
            collection.AddTransient<IEggProducerSiteRepository, DBEggProducerSiteRepository>();
            collection.AddTransient<IEggGraderProductMappingRepository, DBEggGraderProductMappingRepository>();
            collection.AddTransient<IEggGraderLayingHouseRepository, DBEggGraderLayingHouseRepository>();
            collection.AddTransient<IEggGraderEquipmentConsumableRepository, DBEggGraderEquipmentConsumableRepository>();
            collection.AddTransient<IEggGraderEquipmentRepository, DBEggGraderEquipmentRepository>();
            collection.AddTransient<IEggGraderRepository, DBEggGraderRepository>();
            collection.AddTransient<IEggGradeRepository, DBEggGradeRepository>();
            collection.AddTransient<IEggDefectRepository, DBEggDefectRepository>();
            collection.AddTransient<IDocumentTypeDocumentStatusMappingRepository, DBDocumentTypeDocumentStatusMappingRepository>();
            collection.AddTransient<IDocumentTypeRepository, DBDocumentTypeRepository>();
            collection.AddTransient<IDocumentStatusChangeRepository, DBDocumentStatusChangeRepository>();
            collection.AddTransient<IDocumentStatusRepository, DBDocumentStatusRepository>();
            collection.AddTransient<IDocumentProductionBatchRepository, DBDocumentProductionBatchRepository>();
            collection.AddTransient<IDocumentLineAllocationRepository, DBDocumentLineAllocationRepository>();
            collection.AddTransient<IDocumentLineRepository, DBDocumentLineRepository>();
            collection.AddTransient<IDriverRepository, DBDriverRepository>();
            collection.AddTransient<ICustomerRepository, DBCustomerRepository>();
            collection.AddTransient<ICountryRepository, DBCountryRepository>();
            collection.AddTransient<ICompanyRepository, DBCompanyRepository>();
            collection.AddTransient<ICarrierRepository, DBCarrierRepository>();
            collection.AddTransient<IBOMLineRepository, DBBOMLineRepository>();
            collection.AddTransient<IBOMRepository, DBBOMRepository>();
            collection.AddTransient<IAddressRepository, DBAddressRepository>();

            // Only the local implementation of IReportFileService is registered, so every consumer
            // of that interface gets LocalReportFileService.
            collection.AddTransient<IReportFileService, LocalReportFileService>();
            collection.AddTransient<ReportTypeService>();

            // Shared services (direct implementations)
            collection.AddTransient<IVehicleService, DBVehicleService>();
            // Most entries here map an interface to its DB implementation, so plain injection of
            // these services works against the local database. The explicit Api registrations
            // below are the exceptions.
            collection.AddTransient<IDocumentTypeService, DBDocumentTypeService>();
            collection.AddTransient<IDocumentStatusService, DBDocumentStatusService>();
            collection.AddTransient<IDocumentLineService, DBDocumentLineService>();
            collection.AddTransient<IUserService, DBUserService>();
            collection.AddTransient<IUOMService, DBUOMService>();
            collection.AddTransient<ITradeLotRepository, DBTradeLotRepository>();
            // Plain constructor injection cannot see keyed registrations. To get one of these two,
            // a consumer must ask with [FromKeyedServices("Api")] or [FromKeyedServices("DB")], or
            // call GetRequiredKeyedService.
            collection.AddKeyedTransient<ITradeLotService, ApiTradeLotService>("Api");
            collection.AddKeyedTransient<ITradeLotService, DBTradeLotService>("DB");
            collection.AddTransient<StockMovementHelperService>();
            collection.AddTransient<ProductionReplenishmentService>();
            collection.AddTransient<ITerminalTemplateService, DBTerminalTemplateService>();
            collection.AddTransient<ITerminalStateService, DBTerminalStateService>();
            collection.AddTransient<ITerminalScreenService, DBTerminalScreenService>();
            collection.AddTransient<TerminalHelperService>();
            collection.AddTransient<ITerminalService, DBTerminalService>();
            collection.AddTransient<DBSupplierValidator>();
            collection.AddTransient<ISupplierService, DBSupplierService>();
            collection.AddTransient<SeriesHelperService>();
            collection.AddTransient<ISeriesService, DBSeriesService>();
            collection.AddTransient<IProductionRunStatusService, DBProductionRunStatusService>();
            collection.AddTransient<ISequenceCounterService, DBSequenceCounterService>();
            collection.AddTransient<IProductionBatchService, DBProductionBatchService>();
            collection.AddTransient<IProductionRunService, DBProductionRunService>();
            collection.AddTransient<IProductTypeService, DBProductTypeService>();
            // Unlike its neighbours, product packaging resolves to the Api implementation even
            // under plain injection, because no DB variant of IProductPackagingService is
            // registered.
            collection.AddTransient<IProductPackagingService, ApiProductPackagingService>();
            collection.AddTransient<IProductService, DBProductService>();
            collection.AddTransient<IProductHandlingUnitTypeMappingService, DBProductHandlingUnitTypeMappingService>();
            collection.AddTransient<IPackagingMaterialService, DBPackagingMaterialService>();
            collection.AddTransient<IOfflineShipmentService, DBOfflineShipmentService>();
            collection.AddTransient<IInventoryService, DBInventoryService>();
            collection.AddTransient<IHandlingUnitTypeService, DBHandlingUnitTypeService>();
            collection.AddTransient<IHandlingUnitService, DBHandlingUnitService>();
            // This unkeyed entry answers ITradeLotService when it is injected without a key, so
            // those consumers get DBTradeLotService. It is separate from the "DB" keyed entry
            // above, and each of the two yields its own transient instance.
            collection.AddTransient<ITradeLotService, DBTradeLotService>();
            collection.AddTransient<ILotTypeService, DBLotTypeService>();
            collection.AddTransient<ILotService, DBLotService>();
            collection.AddTransient<ILocationTypeService, DBLocationTypeService>();
            collection.AddTransient<ILocationService, DBLocationService>();
            collection.AddTransient<IEmployeeService, DBEmployeeService>();
            collection.AddTransient<IEggProductionSystemService, DBEggProductionSystemService>();
            collection.AddTransient<IEggGraderService, DBEggGraderService>();
            collection.AddTransient<IEggDefectService, DBEggDefectService>();
            collection.AddTransient<IDocumentTypeDocumentStatusMappingService, DBDocumentTypeDocumentStatusMappingService>();
            collection.AddTransient<IDriverService, DBDriverService>();
            collection.AddTransient<ICountryService, DBCountryService>();
            collection.AddTransient<ICompanyService, DBCompanyService>();
            collection.AddTransient<ICarrierService, DBCarrierService>();
            collection.AddTransient<IAuthService, DBAuthService>();

            // IDocumentService: keyed Api and DB variants, DB by default
            collection.AddKeyedTransient<IDocumentService, ApiDocumentService>("Api");
            collection.AddKeyedTransient<IDocumentService, DBDocumentService>("DB");
            // Without this line, plain IDocumentService injection would fail to resolve. The two
            // keyed entries above do not satisfy an unkeyed request.
            collection.AddTransient<IDocumentService, DBDocumentService>();

            // DB document repository
            collection.AddTransient<IDocumentRepository, DBDocumentRepository>();

            // Singletons
            collection.AddSingleton<SessionManager>();
            // Singletons live as long as the root provider and are shared by every window and
            // service that injects them. Any state they hold is therefore visible across the whole
            // app.
            collection.AddSingleton<IDocumentSynchronizer, DocumentSynchronizer>();
            collection.AddSingleton<SettingsManager>();
            collection.AddSingleton<DBSyncManager>();

            // Event system
            collection.AddSingleton<IEntityEventStore, EntityEventStore>();
            // The hub client and the API client are single shared instances, so every consumer
            // works through the same two client objects.
            collection.AddSingleton<IApiHubClient, ApiHubClient>();
            collection.AddSingleton<IApiClient, ApiClient>();

            // Touch terminal UI: login, the terminal window and the egg entry screen
            collection.AddSingleton<IMessageDialogService, TerminalMessageDialogService>();
            collection.AddSingleton<IUIThreadHelper, WpfUIThreadHelper>();
            collection.AddSingleton<TerminalInterfaceManager>();
            collection.AddSingleton<IReportManager, ReportManager>();
            collection.AddTransient<IPrintingService, PrintingService>();
            collection.AddSingleton<DocumentPrintingService>();
            collection.AddTransient<LoginWindowViewModel>();
            // TerminalWindow is transient, so each resolution constructs a new window. Whoever
            // resolves it decides how long that window stays in use.
            collection.AddTransient<TerminalWindow>();
            collection.AddTransient<StockEntryViewModel>();
            // The container cannot supply a view model that the caller already holds, so a factory
            // is registered instead. Resolving this Func gives a delegate, and each call of that
            // delegate wraps the given ReprintLabelsViewModel in a new ReprintLabelsDialog.
            collection.AddTransient<Func<ReprintLabelsViewModel, IReprintLabelsDialog>>(provider =>
                viewModel => new ReprintLabelsDialog(viewModel));

            // App-owned database
            collection.AddDbContext<AppDbContext>((serviceProvider, options) =>
            {
                // Because optionsLifetime is Scoped, this options lambda runs each time a scope
                // creates an AppDbContext. Every run resolves the same singleton helper and
                // interceptor.
                var helper = serviceProvider.GetRequiredService<IAppHelperService>();
                // Path.Join puts a separator between the parts. For a PermanentDataDirectory of
                // C:\Data, the result is C:\Data\Database.db, and the connection string below
                // becomes Data Source="C:\Data\Database.db".
                var dbPath = Path.Join(helper.PermanentDataDirectory, "Database.db");
                // The path is quoted so that a directory containing a semicolon or an equals sign
                // is still read as one Data Source value. Migrations are looked up in the
                // Migrations.Sqlite assembly rather than in the assembly that defines
                // AppDbContext, so that assembly must be loadable at run time.
                options.UseSqlite($"Data Source=\"{dbPath}\"",
                    b => b.MigrationsAssembly("Migrations.Sqlite"));
                // GetRequiredService throws if SqliteWalInterceptor is not registered, so this
                // line depends on the singleton registration near the top of the method.
                options.AddInterceptors(serviceProvider.GetRequiredService<SqliteWalInterceptor>());
                // EnableSensitiveDataLogging makes EF Core include parameter values in its log
                // messages and exception text.
                options.EnableSensitiveDataLogging();
            }, contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
        }
    }
}
