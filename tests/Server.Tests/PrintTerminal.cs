/*
 * Stands in for a print-server terminal on the hub: rather than printing, it stores the arguments
 * of each print request the Server relays into a TaskCompletionSource, one per kind of request,
 * which a test can await. Only the first request of each kind is kept. Each override answers the
 * hub with TrySetResult's result: true the first time, false for any later request of that kind.
 * ConnectAsync makes the fixture build this client as the hub client of a new connection, so
 * relayed calls reach these overrides.
 */
using Shared.Client.Hubs;
using Shared.Client.Network;
using Shared.Events.Services;

namespace Server.Tests;

/// <summary>
/// A print-server terminal connected to the Server: it takes the documents relayed to it.
/// </summary>
public sealed class PrintTerminal(EntityEventStore events) : BaseApiHubClient(events)
{
    /// <summary>
    /// RunContinuationsAsynchronously keeps a test awaiting this result from resuming inline on the
    /// hub's callback thread while the override is still returning.
    /// </summary>
    public TaskCompletionSource<(Guid DocumentId, string Printer, string ReportId, int NumCopies)> Document { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// Returns true for the first document and false for any repeat, and that bool is the reply the
    /// hub receives.
    /// </summary>
    public override Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
        => Task.FromResult(Document.TrySetResult((documentId, printer, reportId, numCopies)));

    public TaskCompletionSource<(Guid DocumentId, string Printer, string ReportId, int NumCopies, List<string>? HandlingUnits)> PalletLabels { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public override Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
        => Task.FromResult(PalletLabels.TrySetResult((documentId, printer, reportId, numCopies, handlingUnitIdentifiers)));

    public TaskCompletionSource<(Guid OfflineShipmentId, string Printer, string ReportId, int NumCopies)> OfflineShipment { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public override Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies)
        => Task.FromResult(OfflineShipment.TrySetResult((offlineShippingId, printer, reportId, numCopies)));

    public TaskCompletionSource<(Guid OfflineShipmentId, string Printer, string ReportId, List<string>? SsccCodes)> OfflinePalletLabels { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// The tuple stores the SSCC list but not numCopies.
    /// </summary>
    public override Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
        => Task.FromResult(OfflinePalletLabels.TrySetResult((offlineShippingId, printer, reportId, ssccCodes)));

    /// <summary>
    /// Connects as the given print-server terminal, through the fixture's own connection.
    /// </summary>
    public static async Task<(ApiClient Client, PrintTerminal Printer)> ConnectAsync(ServerFixture server, Guid terminalId)
    {
        // The factory runs synchronously inside server.ConnectAsync, before its first await, so
        // printer is set by the time the connection returns and the `!` below holds.
        PrintTerminal? printer = null;
        var (client, _) = await server.ConnectAsync(terminalId, events => printer = new PrintTerminal(events));
        return (client, printer!);
    }
}
