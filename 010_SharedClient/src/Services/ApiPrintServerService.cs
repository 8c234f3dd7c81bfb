/*
 * Sends print jobs to the print server through the API client's hub. Pallet labels or whole
 * documents are printed for a document id, and pallet labels or shipments for offline shipping
 * records. Each method returns the hub's bool as it is, and printer, report id and copy count pass
 * through without any checks here.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPrintServerService
{
    private readonly IApiClient _apiClient;

    public ApiPrintServerService(IApiClient apiClient,
           IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// A null handlingUnitIdentifiers list is forwarded as null, and the hub decides which labels
    /// that selects.
    /// </summary>
    public async Task<bool> PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        return await _apiClient.Hub.PrintServer_PrintPalletLabelsAsync(terminalId, documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
    }

    public async Task<bool> PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies)
    {
        return await _apiClient.Hub.PrintServer_PrintDocumentAsync(terminalId, documentId, printer, reportId, numCopies);
    }

    /// <summary>
    /// Offline counterpart of PrintPalletLabelsAsync that chooses labels by SSCC codes instead of
    /// handling unit identifiers. A null list is forwarded the same way.
    /// </summary>
    public async Task<bool> PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        return await _apiClient.Hub.PrintServer_PrintOfflinePalletLabelsAsync(terminalId, offlineShippingId, printer, reportId, numCopies, ssccCodes);
    }

    public async Task<bool> PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies)
    {
        return await _apiClient.Hub.PrintServer_PrintOfflineShipmentAsync(terminalId, offlineShipmentId, printer, reportId, numCopies);
    }
}
