/*
 * Boots the Blazor WebAssembly client. Main creates the default host builder and has
 * ConfigureServices register the app's services. It then builds the host, hooks a console logger
 * for unhandled exceptions and runs the app. The built provider is stored in ServiceLocator so
 * code outside dependency injection can resolve services, which means the host must be built
 * first. Most API-backed services are transient, while the cache, event store, hub and API clients
 * and layout service are singletons shared for the app's lifetime.
 */
using System;
using System.Threading.Tasks;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using MudExtensions.Services;
using NuGet.Versioning;
using Reporting.Interfaces;
using Server.Client.Hubs;
using Server.Client.Lib;
using Server.Client.Services;
using Shared.Client.Interfaces;
using Shared.Client.Network;
using Shared.Client.Services;
using Shared.Common.Caching;
using Shared.Common.Enums;
using Shared.Common.Services;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Interfaces;
using Shared.Services;
namespace Server.Client
{
    public static class Program
    {
        static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            // Registrations must happen before Build, because the provider is fixed once the host
            // is built.
            ConfigureServices(builder.Services);
            //Service Locator
            var host = builder.Build();
            // Only the message is written, not the stack trace. If the thrown object is not an
            // Exception, the as-cast yields null and the handler prints a fixed notice instead.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var ex = e.ExceptionObject as Exception;
                if (ex == null)
                {
                    Console.WriteLine("Exception is null");
                    return;
                }
                Console.WriteLine($"An unhandled exception occurred: {ex.Message}");
            };
            // Assigned before RunAsync, so the locator already holds the provider when the app
            // starts running.
            ServiceLocator.ServiceProvider = host.Services;
            try
            {
                // RunAsync keeps running for the app's life. Any exception escaping it is written
                // to the console rather than propagating out of Main.
                await host.RunAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Caught exception: {ex.Message}");
            }
        }

        /// <summary>
        /// The app's services, as Main registers them before building the host.
        /// </summary>
        public static void ConfigureServices(IServiceCollection services)
        {
            // Each transient registration gives every consumer a fresh instance, so these services
            // keep no state between resolutions.
            services.AddTransient<IVehicleService, ApiVehicleService>();
            services.AddTransient<IUOMService, ApiUOMService>();
            services.AddTransient<ITerminalPrinterService, ApiTerminalPrinterService>();
            services.AddTransient<ITerminalService, ApiTerminalService>();
            services.AddTransient<ISupplierService, ApiSupplierService>();
            // A singleton, so entries cached by one transient service instance stay visible to
            // later instances that receive the cache.
            services.AddSingleton<IServiceCache, MemoryServiceCache>();
            services.AddTransient<ISequenceCounterService, ApiSequenceCounterService>();
            services.AddTransient<StockMovementHelperService>();
            services.AddTransient<ISeriesService, ApiSeriesService>();
            services.AddTransient<IReportFileService, ApiReportFileService>();
            services.AddTransient<ApiReleaseService>();
            services.AddTransient<IProductionRunService, ApiProductionRunService>();
            services.AddTransient<ProductionReplenishmentService>();
            services.AddTransient<IProductTypeService, ApiProductTypeService>();
            services.AddTransient<IProductService, ApiProductService>();
            services.AddTransient<IPackSpecProductService, ApiPackSpecProductService>();
            services.AddTransient<IPackSpecService, ApiPackSpecService>();
            services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
            services.AddTransient<ILotTypeService, ApiLotTypeService>();
            services.AddTransient<ILotService, ApiLotService>();
            services.AddTransient<ILocationService, ApiLocationService>();
            services.AddTransient<IInventoryService, ApiInventoryService>();
            services.AddTransient<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
            services.AddTransient<IHandlingUnitService, ApiHandlingUnitService>();
            services.AddTransient<IGS1Encoder, JsGS1Encoder>();
            // A singleton, so every consumer records to and reads from the same event store.
            services.AddSingleton<IEntityEventStore, EntityEventStore>();
            services.AddTransient<IDriverService, ApiDriverService>();
            services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();
            services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();
            services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
            services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
            services.AddTransient<IDocumentService, ApiDocumentService>();
            services.AddTransient<IDiagnosticsService, ApiDiagnosticsService>();
            services.AddTransient<ICustomerService, ApiCustomerService>();
            services.AddTransient<ICompanyService, ApiCompanyService>();
            services.AddTransient<ICarrierService, ApiCarrierService>();
            services.AddTransient<BarcodeProcessor>();
            // The hub and print server services, the hub client and the API client are singletons,
            // so one instance of each is shared app-wide.
            services.AddSingleton<ApiHubService>();
            services.AddSingleton<ApiPrintServerService>();
            services.AddSingleton<IApiHubClient, ApiHubClient>();
            services.AddSingleton<IApiClient, ApiClient>();
            services.AddSingleton<LayoutService>();
            services.AddMemoryCache();
            services.AddBlazoredLocalStorage();
            // Setting both transition durations to zero makes snackbars appear and disappear
            // without animation.
            services.AddMudServices((MudBlazor.Services.MudServicesConfiguration config) =>
			{
                config.SnackbarConfiguration.ShowTransitionDuration = 0;
				config.SnackbarConfiguration.HideTransitionDuration = 0;
            });
            services.AddMudExtensions();
            // The factory builds the helper with ApplicationType.Server, false and a null version.
            // The cast gives that null the SemanticVersion type, which selects the matching
            // constructor parameter. The empty initializer sets no properties.
            services.AddSingleton<IAppHelperService, AppHelperService>(serviceProvider => new AppHelperService(ApplicationType.Server, false, (SemanticVersion)null)
            {
            });
        }
    }
}
