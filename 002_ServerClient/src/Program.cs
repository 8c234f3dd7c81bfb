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
    /// <summary>
    /// Entry point: registers services, builds the host, wires error logging, then runs until the
    /// host stops.
    /// </summary>
    internal static class Program
    {
        static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            builder.Services.AddTransient<IVehicleService, ApiVehicleService>();
            builder.Services.AddTransient<IUOMService, ApiUOMService>();
            builder.Services.AddTransient<ITerminalPrinterService, ApiTerminalPrinterService>();
            builder.Services.AddTransient<ITerminalService, ApiTerminalService>();
            builder.Services.AddTransient<ISupplierService, ApiSupplierService>();
            // Singleton so cached service results are shared across every transient API service
            // for the whole lifetime of the app, rather than rebuilt per resolution.
            builder.Services.AddSingleton<IServiceCache, MemoryServiceCache>();
            builder.Services.AddTransient<ISequenceCounterService, ApiSequenceCounterService>();
            builder.Services.AddTransient<StockMovementHelperService>();
            builder.Services.AddTransient<ISeriesService, ApiSeriesService>();
            builder.Services.AddTransient<IReportFileService, ApiReportFileService>();
            builder.Services.AddTransient<ApiReleaseService>();
            builder.Services.AddTransient<IProductionRunService, ApiProductionRunService>();
            builder.Services.AddTransient<ProductionReplenishmentService>();
            builder.Services.AddTransient<IProductTypeService, ApiProductTypeService>();
            builder.Services.AddTransient<IProductService, ApiProductService>();
            builder.Services.AddTransient<IPackSpecProductService, ApiPackSpecProductService>();
            builder.Services.AddTransient<IPackSpecService, ApiPackSpecService>();
            builder.Services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
            builder.Services.AddTransient<ILotTypeService, ApiLotTypeService>();
            builder.Services.AddTransient<ILotService, ApiLotService>();
            builder.Services.AddTransient<ILocationService, ApiLocationService>();
            builder.Services.AddTransient<IInventoryService, ApiInventoryService>();
            builder.Services.AddTransient<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
            builder.Services.AddTransient<IHandlingUnitService, ApiHandlingUnitService>();
            builder.Services.AddTransient<IGS1Encoder, JsGS1Encoder>();
            // One event store for the whole app, so entity events raised by one component reach
            // every subscriber.
            builder.Services.AddSingleton<IEntityEventStore, EntityEventStore>();
            builder.Services.AddTransient<IDriverService, ApiDriverService>();
            builder.Services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();
            builder.Services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();
            builder.Services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
            builder.Services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
            builder.Services.AddTransient<IDocumentService, ApiDocumentService>();
            builder.Services.AddTransient<IDiagnosticsService, ApiDiagnosticsService>();
            builder.Services.AddTransient<ICustomerService, ApiCustomerService>();
            builder.Services.AddTransient<ICompanyService, ApiCompanyService>();
            builder.Services.AddTransient<ICarrierService, ApiCarrierService>();
            builder.Services.AddTransient<BarcodeProcessor>();
            builder.Services.AddSingleton<ApiHubService>();
            builder.Services.AddSingleton<ApiPrintServerService>();
            // Hub client and API client are singletons, so one connection and one client instance
            // serve every transient service that depends on them.
            builder.Services.AddSingleton<IApiHubClient, ApiHubClient>();
            builder.Services.AddSingleton<IApiClient, ApiClient>();
            builder.Services.AddSingleton<LayoutService>();
            builder.Services.AddMemoryCache();
            builder.Services.AddBlazoredLocalStorage();
            builder.Services.AddMudServices((MudBlazor.Services.MudServicesConfiguration config) =>
			{
                // Zero transition durations make snackbars appear and vanish instantly, with no
                // fade animation.
                config.SnackbarConfiguration.ShowTransitionDuration = 0;
				config.SnackbarConfiguration.HideTransitionDuration = 0;
            });
            builder.Services.AddMudExtensions();
            // The factory builds one instance for the app, marked as the server application type,
            // with no version supplied.
            builder.Services.AddSingleton<IAppHelperService, AppHelperService>(serviceProvider => new AppHelperService(ApplicationType.Server, false, (SemanticVersion)null)
            {
            });
            //Service Locator
            var host = builder.Build();
            // Only writes the message to the browser console; the handler does not stop the
            // runtime from treating the exception as unhandled.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var ex = e.ExceptionObject as Exception;
                // ExceptionObject is typed as object, so a non-Exception throw gives null after
                // the cast and is logged without a message.
                if (ex == null)
                {
                    Console.WriteLine("Exception is null");
                    return;
                }
                Console.WriteLine($"An unhandled exception occurred: {ex.Message}");
            };
            // Must run after Build and before RunAsync so components resolved through the static
            // locator see the same root provider as injection; if it is set any later, the first
            // rendered components could find it unset.
            ServiceLocator.ServiceProvider = host.Services;
            // An exception escaping RunAsync ends Main after one console line, so the host is not
            // restarted.
            try
            {
                await host.RunAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Caught exception: {ex.Message}");
            }
        }
    }
}
