using Microsoft.Extensions.DependencyInjection;
using Server.Tests;
using Shared.Client.Hubs;
using Shared.Client.Network;
using Shared.DI.Infrastructure;
using Shared.Events.Services;
using Shared.Interfaces;

namespace Server.Client.Tests;

/// <summary>
/// A print-server terminal connected to the Server: it takes the documents relayed to it.
/// </summary>
public sealed class PrintTerminal() : BaseApiHubClient(new EntityEventStore())
{
    public TaskCompletionSource<(Guid DocumentId, string Printer, string ReportId, int NumCopies)> Document { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public override Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
        => Task.FromResult(Document.TrySetResult((documentId, printer, reportId, numCopies)));

    public TaskCompletionSource<(Guid DocumentId, string Printer, string ReportId, List<string>? HandlingUnits)> PalletLabels { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public override Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
        => Task.FromResult(PalletLabels.TrySetResult((documentId, printer, reportId, handlingUnitIdentifiers)));

    public TaskCompletionSource<(Guid OfflineShipmentId, string Printer, string ReportId, int NumCopies)> OfflineShipment { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public override Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies)
        => Task.FromResult(OfflineShipment.TrySetResult((offlineShippingId, printer, reportId, numCopies)));

    public TaskCompletionSource<(Guid OfflineShipmentId, string Printer, string ReportId, List<string>? SsccCodes)> OfflinePalletLabels { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public override Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
        => Task.FromResult(OfflinePalletLabels.TrySetResult((offlineShippingId, printer, reportId, ssccCodes)));

    public static async Task<(ApiClient Client, PrintTerminal Printer)> ConnectAsync(ServerFixture server, Guid terminalId)
    {
        var printer = new PrintTerminal();
        ServiceLocator.ServiceProvider = new ServiceCollection().AddSingleton<IApiHubClient>(printer).BuildServiceProvider();
        var client = new ApiClient();
        await client.InitAsync("127.0.0.1", server.Port, terminalId);
        await client.ConnectAsync();
        return (client, printer);
    }
}
