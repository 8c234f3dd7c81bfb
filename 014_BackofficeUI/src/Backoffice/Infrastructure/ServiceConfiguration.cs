/*
 * Registers with Microsoft dependency injection every service, window, view model and dialog
 * factory that the Backoffice client resolves, with Serilog as the logging backend. Nothing is
 * built here; objects are created only when a provider built from this collection resolves them.
 * Singletons such as SessionManager, the API and hub clients and several API data services keep
 * one shared instance for the provider's lifetime, while windows and view models are transient and
 * come fresh on every resolve. The message dialog service is chosen at resolve time from
 * SessionManager's ApplicationMode, and the import/export MappingProvider is put together from the
 * per-entity configurations the first time it is resolved.
 */
using Backoffice.Configuration;
using Backoffice.Factories;
using Backoffice.Hubs;
using Backoffice.Services;
using Backoffice.UI.UserControls;
using Backoffice.UI.ViewModels;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Reporting.Services;
using Reporting.Wpf.Managers;
using Reporting.Wpf.Services;
using Serilog;
using Shared.Client;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Lib;
using Shared.Client.Managers;
using Shared.Client.Network;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Client.Wpf;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Client.Wpf.Dialogs;
using Shared.Client.Wpf.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Windows;
using Shared.Common.Caching;
using Shared.Common.Enums;
using Shared.Common.Services;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Common.Interfaces;
using Shared.Interfaces;
using Shared.Services;
using Shared.Common.Entities;
using Shared.Ui.Interfaces;
using Shared.Wpf.Helper;
using Shared.Wpf.Managers;
using Microsoft.Extensions.Logging;
using Shared.ImportExport;
using Shared.ImportExport.Configurations;
using Shared.ImportExport.Services;
using WpfMessageDialogManager = Shared.Client.Wpf.Managers.WpfMessageDialogManager;

namespace Backoffice.Infrastructure;

/// <summary>
/// Static holder for the container setup; it has no state, so ConfigureServices can be called on
/// any IServiceCollection.
/// </summary>
public static class ServiceConfiguration
{
  /// <summary>
  /// Adds the registrations to the given collection. Their order only matters where the same
  /// service type is registered more than once: resolving a single instance then returns the last
  /// registration. Factories may depend on types registered further down, because they run only
  /// after the provider is built.
  /// </summary>
  public static void ConfigureServices(IServiceCollection services)
  {
    // Logging
    services.AddLogging(loggingBuilder =>
    {
      // With no logger passed, AddSerilog writes through Serilog's static Log.Logger. dispose:
      // true makes the logging provider dispose that logger, flushing its sinks, when the service
      // provider is disposed.
      loggingBuilder.AddSerilog(dispose: true);
    });

    // Caching
    services.AddMemoryCache();

    // Messages / Dialogs
    services.AddSingleton<WpfMessageDialogManager>();

    // Registered as a concrete singleton so the IMessageDialogService factory below can return
    // this one shared instance in terminal mode.
    services.AddSingleton<TerminalMessageDialogService>();

    // Transient, so the mode is read on every resolve instead of once. Consumers that store the
    // injected service keep whichever implementation was current when they were built.
    services.AddTransient<IMessageDialogService>(serviceProvider =>
    {
      // SessionManager is a singleton registered further down. This reads the live session state
      // at the moment of resolution.
      var sessionManager = serviceProvider.GetRequiredService<SessionManager>();
      var appMode = sessionManager.ApplicationMode;
      // A null mode falls through to the WPF dialogs, as does Backoffice. Examples: null gives
      // WpfMessageDialogManager, Backoffice gives WpfMessageDialogManager, and any other mode
      // gives TerminalMessageDialogService.
      if (appMode != null && appMode != ApplicationMode.Backoffice)
      {
        // Both possible targets are singletons, so repeated resolves in the same mode return the
        // same object even though this registration is transient.
        return serviceProvider.GetRequiredService<TerminalMessageDialogService>();
      }

      // The default for Backoffice mode and for a session with no mode set yet.
      return serviceProvider.GetRequiredService<WpfMessageDialogManager>();
    });

    // Toasts share one manager app-wide, so every window reaches the same instance.
    services.AddSingleton<IToastManager, WpfToastManager>();

    // One helper for marshalling work onto the UI thread, shared by all consumers.
    services.AddSingleton<IUIThreadHelper, WpfUIThreadHelper>();
    // Shared terminal interface state lives in this single instance.
    services.AddSingleton<TerminalInterfaceManager>();

    // VelopackService is added again as a singleton under Services below. Both registrations have
    // the same lifetime, and a single resolve gets the later one.
    services.AddSingleton<VelopackService, VelopackService>();
    // The factory runs once, on the first resolve, because the registration is a singleton. The
    // Velopack install state is therefore read only at that point.
    services.AddSingleton<IAppHelperService, AppHelperService>((serviceProvider) =>
    {
      // The locator reports the version of the currently installed package. It is null when no
      // Velopack installation is detected.
      var velopackLocator = Velopack.Locators.VelopackLocator.CreateDefaultForPlatform();
      // Arguments are the application type, exactly as written (Frontoffice); a flag that is true
      // only when an installed version exists; and that version converted through its string form
      // to a NuGet SemanticVersion. SemanticVersion.Parse throws if the string is not valid
      // semantic versioning.
      return new AppHelperService(
        Shared.Common.Enums.ApplicationType.Frontoffice,
        velopackLocator.CurrentlyInstalledVersion != null,
        velopackLocator.CurrentlyInstalledVersion == null ? null : NuGet.Versioning.SemanticVersion.Parse(velopackLocator.CurrentlyInstalledVersion.ToString()));
    });
    // Transient, so each consumer gets its own release service.
    services.AddTransient<ApiReleaseService>();

    /* IMPORT EXPORT */

    // Entity Configuration
    services.AddTransient<CustomerConfiguration>();
    // These entity configurations are transient, but they are resolved only inside the
    // MappingProvider factory. That factory runs once, so each configuration is effectively
    // created once for the provider.
    services.AddTransient<EmployeeConfiguration>();
    services.AddTransient<DriverConfiguration>();
    services.AddTransient<ProductConfiguration>();
    services.AddTransient<SupplierConfiguration>();
    services.AddTransient<VehicleConfiguration>();

    // MappingProvider that can be used by other services (Like "ExportService")
    services.AddSingleton<MappingProvider>((provider) =>
    {
      // Built by hand instead of by constructor injection, so that every entity mapping is
      // registered before any export or import service receives the provider.
      var mappingProvider = new MappingProvider();

      // There is one registration per entity type. An entity that should be importable or
      // exportable needs both its configuration registered above and a matching line here.
      mappingProvider.RegisterMappingConfiguration<Customer>(provider.GetRequiredService<CustomerConfiguration>());
      mappingProvider.RegisterMappingConfiguration<Employee>(provider.GetRequiredService<EmployeeConfiguration>());
      mappingProvider.RegisterMappingConfiguration<Driver>(provider.GetRequiredService<DriverConfiguration>());
      mappingProvider.RegisterMappingConfiguration<Product>(provider.GetRequiredService<ProductConfiguration>());
      mappingProvider.RegisterMappingConfiguration<Supplier>(provider.GetRequiredService<SupplierConfiguration>());
      mappingProvider.RegisterMappingConfiguration<Vehicle>(provider.GetRequiredService<VehicleConfiguration>());

      // The populated provider is cached as a singleton and shared by ExportService, ImportService
      // and any other consumer.
      return mappingProvider;
    });

    // Exporting
    services.AddTransient<ExportService>();

    // Importing
    services.AddTransient<ImportService>();

    /* IMPORT EXPORT */

    // Services
    services.AddSingleton<VelopackService>();
    // Singleton API and hub clients mean every data service talks through one shared client and
    // one hub connection.
    services.AddSingleton<IApiClient, ApiClient>();
    services.AddSingleton<IApiHubClient, ApiHubClient>();
    // The entity event store is a single instance, so every subscriber and publisher sees the same
    // store.
    services.AddSingleton<IEntityEventStore, EntityEventStore>();
    // Settings are held in one shared manager for the app's lifetime.
    services.AddSingleton<SettingsManager>();
    // Report management is shared app-wide.
    services.AddSingleton<IReportManager, ReportManager>();
    // Authentication and the user services are transient, so each caller gets a new instance that
    // depends on the shared singletons.
    services.AddTransient<IAuthService, ApiAuthService>();
    services.AddTransient<ApiUserService>();
    services.AddTransient<VIESService>();

    // UI
    services.AddTransient<ConnectionLostDialog>();
    // Windows and dialogs are transient because a closed WPF Window cannot be shown again. Every
    // open needs a fresh instance from the container.
    services.AddTransient<ConfigurationDialog>();
    services.AddTransient<ConfigurationViewModel>();
    services.AddTransient<LoginWindow>();
    services.AddTransient<MainWindow>();
    // Each window view model is new per resolve, so no screen state leaks between separate
    // openings.
    services.AddTransient<MainWindowVM>();
    services.AddTransient<LoginWindowViewModel>();
    services.AddTransient<EntityIndexControl>();

    // Managers
    services.AddSingleton<SessionManager>();

    // Printing
    services.AddSingleton<DocumentPrintingService>();
    // Printing services are singletons shared across all screens.
    services.AddSingleton<ProductPrintingService>();

    // The window factory is a single shared instance.
    services.AddSingleton<IWindowFactory, WindowFactory>();

    // The production window and its view model are both transient, giving each opening its own
    // pair.
    services.AddTransient<ProductionWindow>();
    services.AddTransient<ProductionVM>();

    // Unlike the printing singletons above, IPrintingService is transient.
    services.AddTransient<IPrintingService, PrintingService>();

    // Terminal UI
    services.AddTransient<TerminalWindow>();
    // The terminal window and every terminal step view model below are transient. Each resolve
    // starts with clean state.
    services.AddTransient<TerminalViewModel>();
    services.AddTransient<InternalMovementViewModel>();
    services.AddTransient<EggTransportViewModel>();
    services.AddTransient<TransportReceiptViewModel>();
    services.AddTransient<StockEntryViewModel>();
    services.AddTransient<SupplierReceiptViewModel>();
    services.AddTransient<ProductionRunViewModel>();
    services.AddTransient<ProductionRunPreviewViewModel>();
    services.AddTransient<ProductionConfirmationViewModel>();
    services.AddTransient<ShippingViewModel>();
    services.AddTransient<EggReceiptViewModel>();
    services.AddTransient<ProductionReplenishmentsViewModel>();
    services.AddTransient<ProductionByproductsViewModel>();

    // Dialogviewmodels
    services.AddTransient<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>(provider =>
    {
      // Registered as a delegate so that callers can pass a view model they already hold. The
      // dialog is built with new, outside the container, and the provider argument is unused, so
      // everything the dialog gets comes from that view model. Each invocation returns a new
      // dialog.
      return (documentDialogViewModel) =>
      {
        return new ReprintDocumentDialog(documentDialogViewModel);
      };
    });

    // Same delegate pattern as above: every call wraps the given labels view model in a new
    // dialog.
    services.AddTransient<Func<ReprintLabelsViewModel, IReprintLabelsDialog>>(provider =>
    {
      return (reprintLabelsViewModel) =>
      {
        return new ReprintLabelsDialog(reprintLabelsViewModel);
      };
    });

    // Same delegate pattern for the open-shippings search dialog: the caller supplies the view
    // model and gets a new dialog instance.
    services.AddTransient<Func<SearchOpenShippingsDialogViewModel, ISearchOpenShippingsDialog>>(provider =>
    {
      return (viewModel) =>
      {
        return new SearchOpenShippingsDialog(viewModel);
      };
    });

    services.AddSingleton<IDocumentSynchronizer, DummyDocumentSynchronizer>();

    // From here on, entity services are bound to API-backed implementations. Most are transient;
    // the singleton ones keep one instance, and any state they hold, for the whole app lifetime.
    services.AddTransient<ApiHubService>();
    services.AddTransient<IUserService, ApiUserService>();
    // Listing the same type twice is equivalent to registering the concrete class by itself.
    services.AddTransient<BarcodeProcessor, BarcodeProcessor>();
    // The BOM service is one of the singleton API services, shared by all screens.
    services.AddSingleton<IBOMService, ApiBOMService>();
    services.AddTransient<ICarrierService, ApiCarrierService>();
    services.AddTransient<CarrierIndexVM>();
    services.AddTransient<CarrierIndexWindow>();
    services.AddTransient<IJalmeRelService, ApiJalmeRelService>();
    services.AddTransient<ICompanyService, ApiCompanyService>();
    services.AddTransient<ICountryService, ApiCountryService>();
    services.AddTransient<ICustomerService, ApiCustomerService>();
    services.AddTransient<CustomerIndexVM>();
    services.AddTransient<CustomerIndexWindow>();
    services.AddTransient<CustomerDetailVM>();
    services.AddTransient<CustomerDetailWindow>();
    services.AddTransient<CustomerSearchVM>();
    services.AddTransient<CustomerSearchWindow>();
    services.AddTransient<IDocumentService, ApiDocumentService>();
    services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
    services.AddTransient<IDocumentLineService, ApiDocumentLineService>();
    services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
    services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();
    services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();
    services.AddTransient<StockLevelIndexVM>();
    services.AddTransient<LotIndexVM>();
    services.AddTransient<TraceabilityVM>();
    services.AddTransient<DocumentGRIndexVM>();
    services.AddTransient<DocumentGRIndexWindow>();
    services.AddTransient<DocumentGRDetailVM>();
    services.AddTransient<DocumentGRDetailWindow>();
    services.AddTransient<DocumentGTIndexVM>();
    services.AddTransient<DocumentGTIndexWindow>();
    services.AddTransient<DocumentMSIndexVM>();
    services.AddTransient<DocumentMSIndexWindow>();
    services.AddTransient<DocumentRMIndexVM>();
    services.AddTransient<DocumentRMIndexWindow>();
    services.AddTransient<DocumentRFIndexVM>();
    services.AddTransient<DocumentRFIndexWindow>();
    services.AddTransient<DocumentRFDetailVM>();
    services.AddTransient<DocumentRFDetailWindow>();
    services.AddTransient<DocumentRFSearchVM>();
    services.AddTransient<DocumentRFSearchWindow>();
    services.AddTransient<DocumentECIndexVM>();
    services.AddTransient<DocumentECIndexWindow>();
    services.AddTransient<DocumentECSearchVM>();
    services.AddTransient<DocumentECSearchWindow>();
    services.AddTransient<DocumentDFIndexVM>();
    services.AddTransient<DocumentDFIndexWindow>();
    services.AddTransient<DocumentEXIndexVM>();
    services.AddTransient<DocumentEXIndexWindow>();
    services.AddTransient<DocumentEXDetailVM>();
    services.AddTransient<DocumentEXDetailWindow>();
    services.AddTransient<DocumentLPIndexVM>();
    services.AddTransient<DocumentLPIndexWindow>();
    services.AddTransient<DocumentOPIndexVM>();
    services.AddTransient<DocumentOPIndexWindow>();
    services.AddTransient<DocumentSIIndexVM>();
    services.AddTransient<DocumentSIIndexWindow>();
    services.AddTransient<DocumentSIDetailVM>();
    services.AddTransient<DocumentSIDetailWindow>();
    // Driver, employee, handling unit, location, product and vehicle services are singletons,
    // unlike most neighbouring entity services.
    services.AddSingleton<IDriverService, ApiDriverService>();
    services.AddTransient<DriverIndexVM>();
    services.AddTransient<DriverIndexWindow>();
    services.AddTransient<DriverDetailVM>();
    services.AddTransient<DriverDetailWindow>();
    services.AddTransient<IEggDefectService, ApiEggDefectService>();
    services.AddTransient<IEggGraderProductionSystemMappingService, ApiEggGraderProductionSystemMappingService>();
    services.AddTransient<IEggGraderService, ApiEggGraderService>();
    services.AddTransient<EggGraderIndexVM>();
    services.AddTransient<EggGraderIndexWindow>();
    services.AddTransient<EggGraderDetailWindow>();
    services.AddTransient<IEggGraderProductService, ApiEggGraderProductService>();
    services.AddTransient<IEggGraderTypeService, ApiEggGraderTypeService>();
    services.AddTransient<IEggGradeService, ApiEggGradeService>();
    services.AddTransient<IEggProducerSiteService, ApiEggProducerSiteService>();
    services.AddTransient<EggProducerSiteIndexVM>();
    services.AddTransient<IEggProductionSystemService, ApiEggProductionSystemService>();
    services.AddTransient<EggSizeIndexVM>();
    services.AddTransient<IEggSizeService, ApiEggSizeService>();
    services.AddTransient<IEggOriginService, EggOriginService>();
    services.AddSingleton<IEmployeeService, ApiEmployeeService>();
    services.AddTransient<EmployeeIndexVM>();
    services.AddTransient<EmployeeIndexWindow>();
    services.AddTransient<EmployeeDetailVM>();
    services.AddTransient<EmployeeDetailWindow>();
    services.AddTransient<EmployeeSearchVM>();
    services.AddTransient<EmployeeSearchWindow>();
    // A single GS1 encoder instance serves all barcode work.
    services.AddSingleton<IGS1Encoder, WinGs1Enconder>();
    services.AddSingleton<IHandlingUnitService, ApiHandlingUnitService>();
    services.AddSingleton<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
    services.AddTransient<HandlingUnitTypeIndexVM>();
    services.AddTransient<HandlingUnitTypeIndexWindow>();
    services.AddTransient<HandlingUnitTypeDetailVM>();
    services.AddTransient<HandlingUnitTypeDetailWindow>();
    services.AddTransient<IInventoryService, ApiInventoryService>();
    services.AddSingleton<ILocationService, ApiLocationService>();
    services.AddTransient<LocationIndexVM>();
    services.AddTransient<LocationIndexWindow>();
    services.AddTransient<LocationDetailVM>();
    services.AddTransient<LocationDetailWindow>();
    services.AddTransient<LocationMultiselectVM>();
    services.AddTransient<ILocationTypeService, ApiLocationTypeService>();
    services.AddTransient<ILotService, ApiLotService>();
    services.AddTransient<ILotTypeService, ApiLotTypeService>();
    services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
    services.AddTransient<IPackagingMaterialService, ApiPackagingMaterialService>();
    services.AddTransient<IPackagingMaterialTypeService, ApiPackagingMaterialTypeService>();
    services.AddTransient<IPackSpecService, ApiPackSpecService>();
    services.AddTransient<PackSpecIndexVM>();
    services.AddTransient<PackSpecIndexWindow>();
    services.AddSingleton<IProductService, ApiProductService>();
    services.AddTransient<ProductIndexVM>();
    services.AddTransient<ProductIndexWindow>();
    services.AddTransient<ProductDetailVM>();
    services.AddTransient<ProductDetailWindow>();
    services.AddTransient<ProductSearchVM>();
    services.AddTransient<ProductSearchWindow>();
    services.AddSingleton<IProductEggSizeMappingService, ApiProductEggSizeMappingService>();
    services.AddSingleton<IProductHandlingUnitTypeMappingService, ApiProductHandlingUnitTypeMappingService>();
    services.AddTransient<IProductTypeService, ApiProductTypeService>();
    services.AddTransient<IProductPackagingService, ApiProductPackagingService>();
    // Self-registrations like this one resolve only by the concrete class, not through an
    // interface.
    services.AddTransient<ProductionReplenishmentService, ProductionReplenishmentService>();
    services.AddTransient<IProductionBatchService, ApiProductionBatchService>();
    services.AddTransient<IProductionRunService, ApiProductionRunService>();
    services.AddTransient<IProductionRunStatusService, ApiProductionRunStatusService>();
    services.AddTransient<IProductionRunSupplyStatusService, ApiProductionRunSupplyStatusService>();
    services.AddTransient<ProductionRunPreviewVM>();
    services.AddSingleton<IProductionStateService, ApiProductionStateService>();
    // IServiceCache is a single MemoryServiceCache instance shared by every consumer.
    services.AddSingleton<IServiceCache, MemoryServiceCache>();
    // Sequence counters and series are singletons, so all callers share one instance of each
    // service.
    services.AddSingleton<ISequenceCounterService, ApiSequenceCounterService>();
    services.AddSingleton<ISeriesService, ApiSeriesService>();
    services.AddTransient<SeriesIndexVM>();
    services.AddTransient<SeriesIndexWindow>();
    services.AddTransient<SeriesDetailVM>();
    services.AddTransient<SeriesDetailWindow>();
    services.AddTransient<StockMovementHelperService, StockMovementHelperService>();
    services.AddTransient<StockPrintingService, StockPrintingService>();
    services.AddTransient<IStockTrackingTypeService, ApiStockTrackingTypeService>();
    services.AddTransient<ISupplierService, ApiSupplierService>();
    services.AddTransient<SupplierIndexVM>();
    services.AddTransient<SupplierIndexWindow>();
    services.AddTransient<SupplierDetailVM>();
    services.AddTransient<SupplierDetailWindow>();
    services.AddTransient<SupplierSearchVM>();
    services.AddTransient<SupplierSearchWindow>();
    // Printer and screen services for terminals are singletons, while the other terminal services
    // are transient.
    services.AddSingleton<ITerminalPrinterService, ApiTerminalPrinterService>();
    services.AddTransient<ITerminalService, ApiTerminalService>();
    services.AddTransient<TerminalIndexVM>();
    services.AddTransient<TerminalIndexWindow>();
    services.AddTransient<TerminalDetailVM>();
    services.AddTransient<TerminalDetailWindow>();
    services.AddSingleton<ITerminalScreenService, ApiTerminalScreenService>();
    services.AddTransient<ITerminalTemplateService, ApiTerminalTemplateService>();
    services.AddTransient<TerminalTemplateIndexVM>();
    services.AddTransient<TerminalTemplateIndexWindow>();
    services.AddTransient<TerminalTemplateDetailVM>();
    services.AddTransient<TerminalTemplateDetailWindow>();
    // Registered only as its concrete class, so consumers must request
    // ApiTerminalTemplateScreenService by that type.
    services.AddSingleton<ApiTerminalTemplateScreenService>();
    services.AddTransient<ITerminalStateService, ApiTerminalStateService>();
    services.AddTransient<ITerminalTypeService, ApiTerminalTypeService>();
    services.AddTransient<ITradeLotService, ApiTradeLotService>();
    services.AddTransient<IUOMService, ApiUOMService>();
    services.AddTransient<GlobalUomIndexVM>();
    services.AddTransient<GlobalUomIndexWindow>();
    services.AddTransient<ProductUomIndexVM>();
    services.AddTransient<ProductUomIndexWindow>();
    // Also concrete-only and singleton; it cannot be resolved through an interface.
    services.AddSingleton<ApiUOMCategoryService>();
    services.AddTransient<UserIndexWindow>();
    services.AddTransient<UserIndexVM>();
    services.AddTransient<UserDetailWindow>();
    services.AddTransient<UserDetailVM>();
    services.AddTransient<UserSearchWindow>();
    services.AddTransient<UserSearchVM>();
    services.AddSingleton<IVehicleService, ApiVehicleService>();
    services.AddTransient<VehicleIndexVM>();
    services.AddTransient<VehicleIndexWindow>();
    services.AddTransient<VehicleDetailVM>();
    services.AddTransient<VehicleDetailWindow>();
    services.AddTransient<VehicleSearchVM>();
    services.AddTransient<VehicleSearchWindow>();
    // The report file service is transient and bound to its API implementation.
    services.AddTransient<IReportFileService, ApiReportFileService>();
    services.AddTransient<ReportTypeService>();
    services.AddTransient<ReportIndexWindow>();
    services.AddTransient<ReportIndexVM>();
    // Transient, so each request for a report name opens a new dialog window.
    services.AddTransient<ReportNameDialog>();
  }
}
