using Microsoft.Extensions.Logging;
using Shared.Client.Hubs;
using Shared.Client.Services;
using Shared.Events.Interfaces;

namespace Backoffice.Hubs;

/// <summary>
/// Hub client used by the back-office application to talk to the API. A terminal of type
/// printServer also receives, through the Server, the print requests that handhelds send, and
/// prints them on its local printers.
/// </summary>
public class ApiHubClient : BaseApiHubClient
{
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly ILogger<ApiHubClient> _logger;

    public ApiHubClient(IEntityEventStore entityEventStore, DocumentPrintingService documentPrintingService, ILogger<ApiHubClient> logger) : base(entityEventStore)
    {
        _documentPrintingService = documentPrintingService;
        _logger = logger;
    }

    /// <summary>
    /// The result goes back to the handheld through the Server: false when printing failed.
    /// </summary>
    private async Task<bool> TryPrintAsync(string what, Guid id, Func<Task> print)
    {
        try
        {
            await print();
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Print server: printing {What} {Id} failed", what, id);
            return false;
        }
    }

    public override Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
        => TryPrintAsync("document", documentId, () => _documentPrintingService.PrintDocument(documentId, printer, reportId, numCopies));

    public override Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
        => TryPrintAsync("pallet labels of document", documentId, () => _documentPrintingService.PrintPalletLabels(documentId, printer, reportId, numCopies, handlingUnitIdentifiers));

    public override Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies)
        => TryPrintAsync("offline shipment", offlineShippingId, () => _documentPrintingService.PrintOfflineShipment(offlineShippingId, printer, reportId, numCopies));

    public override Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
        => TryPrintAsync("pallet labels of offline shipment", offlineShippingId, () => _documentPrintingService.PrintOfflinePalletLabelsAsync(offlineShippingId, printer, reportId, numCopies, ssccCodes));
}
