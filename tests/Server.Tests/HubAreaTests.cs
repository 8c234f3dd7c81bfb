/*
 * Exercises one job from each hub area over live client connections to the fixture's server,
 * usually by seeding lookup rows, calling one or two hub methods and reading the result back.
 * Several tests open a second connection and wait on a TaskCompletionSource filled by an event
 * handler there, which proves the server pushes change notices to other clients; each wait is
 * capped by Wait. Others check effects outside the hub: report templates stored as files under
 * Data/Reports, a performance trace appearing in the Logs folder, and a print job relayed to a
 * connected print-server terminal.
 */
using Shared.Common.Diagnostics;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Interfaces;

namespace Server.Tests;

/// <summary>
/// One job per hub area through Shared.Client's ApiClient against the running Server: leases,
/// stock and lots, counters, offline shipments, report templates, JalmeRel settings, diagnostics,
/// release and cache, terminal presence and the print relay.
/// </summary>
[Collection("server")]
public class HubAreaTests(ServerFixture server)
{
    /// <summary>
    /// Upper bound for every awaited server event or polled file, so a missing notice fails the
    /// test after ten seconds instead of hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task LeaseIsHeldByOneTerminalUntilItIsReleased()
    {
        var (holder, _) = await server.ConnectAsync();
        var (other, otherEvents) = await server.ConnectAsync();
        // Continuations run asynchronously so the test's code after the await never runs inline
        // inside the event handler that calls TrySetResult.
        var created = new TaskCompletionSource<DocumentLease>(TaskCreationOptions.RunContinuationsAsynchronously);
        var deleted = new TaskCompletionSource<DocumentLease>(TaskCreationOptions.RunContinuationsAsynchronously);
        // The handlers sit on the second connection, so completing these tasks shows the server
        // broadcast the lease changes to another client; TrySetResult ignores any later events and
        // using removes the handlers at the end.
        using var onCreated = otherEvents.RegisterHandler<DocumentLeaseCreatedEvent>(e => created.TrySetResult(e.DocumentLease));
        using var onDeleted = otherEvents.RegisterHandler<DocumentLeaseDeletedEvent>(e => deleted.TrySetResult(e.DocumentLease));
        var (documentId, terminalA, terminalB) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());

        // Terminal A takes a five-minute lease on the document.
        var lease = await holder.Hub.DocumentLease_AcquireAsync(documentId, terminalA, TimeSpan.FromMinutes(5));

        Assert.Equal(terminalA, (await created.Task.WaitAsync(Wait)).TerminalId);
        // While A holds the lease, B's acquire returns null rather than throwing, and a lookup
        // from the other connection sees A's session.
        Assert.Null(await other.Hub.DocumentLease_AcquireAsync(documentId, terminalB, TimeSpan.FromMinutes(5)));
        Assert.Equal(lease!.SessionId, (await other.Hub.DocumentLease_FindByDocumentIdAsync(documentId))!.SessionId);
        // Releasing returns true and raises the deleted notice; only after that may B acquire the
        // same document.
        Assert.True(await holder.Hub.DocumentLease_ReleaseAsync(lease));
        Assert.Equal(documentId, (await deleted.Task.WaitAsync(Wait)).DocumentId);
        Assert.Equal(terminalB, (await other.Hub.DocumentLease_AcquireAsync(documentId, terminalB, TimeSpan.FromMinutes(5)))!.TerminalId);
        await holder.DisconnectAsync();
        await other.DisconnectAsync();
    }

    [Fact]
    public async Task DocumentThatMovesStockInShowsInStockLevelsWithItsLot()
    {
        // Each lookup gets a fixed Id so the lot, line and allocation can reference them directly.
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "stk-wh", Name = "Armazém", HasStock = true };
        var store = new Location { Id = Guid.NewGuid(), Code = "STK-A", Name = "A", TypeId = locationType.Id, IsActive = true };
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos", Reference = "STK-E1", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.PackagedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true };
        var type = new DocumentType { Id = Guid.NewGuid(), Code = "SE", Description = "Entrada" };
        var series = new Series { Id = Guid.NewGuid(), Code = "SS", Name = "Série", IsActive = true };
        var received = new DocumentStatus { Id = Guid.NewGuid(), Code = "se_received", Description = "Recebido" };
        // The mapping makes the received status initial with MovesStockIn, so saving a document of
        // this type should post stock to the allocation's destination.
        server.Seed(locationType, store, product, type, series, received,
            new DocumentTypeDocumentStatusMapping { DocumentTypeId = type.Id, DocumentStatusId = received.Id, IsInitial = true, AllowEdit = true, MovesStockIn = true });
        var (client, _) = await server.ConnectAsync();
        var lotId = await client.Hub.Lot_SaveAsync(new Lot { Code = "STK-L1", ProductId = product.Id, SeriesId = series.Id, LotTypeId = LotType.FinishedProductId, LayDate = new DateTime(2026, 3, 1) });
        Assert.Equal("STK-L1", (await client.Hub.Lot_FindByIdAsync(lotId))!.Code);
        // One line of 12 base units with a 1/1 conversion, so quantity and main quantity agree;
        // its single allocation sends all 12 into the store under the new lot.
        var line = new DocumentLine { LineNumber = 1, ProductId = product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 12, MainUOMQuantity = 12, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        line.DocumentLineAllocations =
        [
            new DocumentLineAllocation { ProductId = product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 12, MainUOMQuantity = 12, UOMToMainNumerator = 1, UOMToMainDenominator = 1, DestinationLocationId = store.Id, LotId = lotId, UOMName = "Unidade", UOMAbbreviation = "un" }
        ];

        await client.Hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = type.Id, SeriesId = series.Id, Date = new DateTime(2026, 3, 2), DocumentLines = [line] });

        // Filtering on the one product must yield exactly one level, and the tuple checks store,
        // lot and quantity 12 together.
        var level = Assert.Single(await client.Hub.Inventory_GetStockLevelsAsync(new InventoryFilter(ProductIds: [product.Id!.Value])));
        Assert.Equal((store.Id, lotId, 12m), (level.Location.Id, level.Lot!.Id, level.Quantity));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task CountersHandOutRisingNumbersPerScope()
    {
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;
        var seriesId = Guid.NewGuid();
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "sq-wh", Name = "Armazém", HasStock = true };
        var locationId = Guid.NewGuid();
        server.Seed(new Series { Id = seriesId, Code = "SQ", Name = "Série", IsActive = true }, locationType,
            new Location { Id = locationId, Code = "SQ-A", Name = "A", TypeId = locationType.Id, IsActive = true });
        var series = (await hub.Series_FindByIdAsync(seriesId))!;
        var location = (await hub.Location_FindByIdAsync(locationId))!;
        var day = new DateTime(2026, 4, 1);

        // Lot numbers count per day: two calls on the same day give 1 then 2, and the next day
        // starts again at 1.
        Assert.Equal((1L, 2L), (await hub.SequenceCounter_AllocateNextLotNumberAsync(day), await hub.SequenceCounter_AllocateNextLotNumberAsync(day)));
        Assert.Equal(1L, await hub.SequenceCounter_AllocateNextLotNumberAsync(day.AddDays(1)));
        // Two SSCC calls with the same arguments give 1 then 2.
        Assert.Equal((1L, 2L), (await hub.SequenceCounter_GetNextSsccNumberAsync("5601234", 0), await hub.SequenceCounter_GetNextSsccNumberAsync("5601234", 0)));
        // LPN numbers are counted for the series, location and day passed in, here a freshly
        // seeded series and location, so they start at 1.
        Assert.Equal((1L, 2L), (await hub.SequenceCounter_GetNextLpnNumberAsync(series, location, day), await hub.SequenceCounter_GetNextLpnNumberAsync(series, location, day)));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task SavedOfflineShipmentIsFoundByIdAndBarcode()
    {
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "os-wh", Name = "Armazém", HasStock = true };
        var origin = new Location { Id = Guid.NewGuid(), Code = "OS-A", Name = "A", TypeId = locationType.Id, IsActive = true };
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos", Reference = "OS-E1", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.PackagedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true };
        var customer = new Customer { Id = Guid.NewGuid(), Code = "C-OS", Name = "Mercearia", VatNumber = "501234560", IsActive = true };
        var address = new CustomerAddress { Id = Guid.NewGuid(), CustomerId = customer.Id, Name = "Loja", Address = "Rua 1", City = "Leiria", PostalCode = "2400-000" };
        server.Seed(locationType, origin, product, customer, address);
        var (client, _) = await server.ConnectAsync();

        // The shipment is saved with an origin, customer, delivery address and one line of 30
        // units; its number and barcode are left for the server to fill.
        var id = await client.Hub.OfflineShipment_SaveAsync(new OfflineShipment
        {
            Date = new DateTime(2026, 3, 3), OriginLocationId = origin.Id, CustomerId = customer.Id, DeliveryCustomerAddressId = address.Id,
            OfflineShipmentLines = [new OfflineShipmentLine { LineNumber = 1, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 30, UOMToMainNumerator = 1, UOMToMainDenominator = 1 }],
        });

        var shipment = await client.Hub.OfflineShipment_FindByIdAsync(id, ["OfflineShipmentLines"]);
        Assert.Equal(30m, Assert.Single(shipment!.OfflineShipmentLines!).Quantity);
        // The barcode is "OE" plus the server-assigned number padded to six digits, so number 42
        // would give OE000042.
        Assert.Equal("OE" + shipment.Number.ToString("D6"), shipment.Barcode);
        // Looking up by that barcode must return the same shipment Id the save returned.
        Assert.Equal(id, (await client.Hub.OfflineShipment_FindByBarcodeAsync(shipment.Barcode))!.Id);
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task ReportTemplateIsAddedRenamedAndDeletedUnderTheDataFolder()
    {
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;
        var folder = Path.Combine(server.ServerDirectory, "Data", "Reports", "palletlabels");

        // Adding returns an Id made of the type folder, a slash and the name with .frx, e.g.
        // palletlabels/palete.frx; the content is written by the separate update call.
        var added = await hub.ReportFile_AddAsync(new ReportFile { Name = "palete", ReportTypeId = "palletlabels" });
        await hub.ReportFile_UpdateAsync(new ReportFile { Id = added.Id, Content = "<Report/>"u8.ToArray() });
        // Renaming moves the file, so the old Id then finds nothing and only palete2.frx exists on
        // disk.
        var renamed = await hub.ReportFile_RenameAsync(added.Id, "palete2");

        Assert.Equal("palletlabels/palete.frx", added.Id);
        Assert.Equal("<Report/>", File.ReadAllText(Path.Combine(folder, "palete2.frx")));
        Assert.Equal("<Report/>"u8.ToArray(), (await hub.ReportFile_FindByIdAsync("palletlabels/palete2.frx", true))!.Content);
        // An Id with backslashes and a leading separator resolves to the same file and comes back
        // with forward slashes, with the report type taken from the folder.
        var viaWindowsId = await hub.ReportFile_FindByIdAsync("\\palletlabels\\palete2.frx", false);
        Assert.Equal(("palletlabels/palete2.frx", "palletlabels"), (viaWindowsId!.Id, viaWindowsId.ReportTypeId));
        Assert.Null(await hub.ReportFile_FindByIdAsync(added.Id));
        // Deleting returns true and removes the file from disk.
        Assert.True(await hub.ReportFile_DeleteAsync(renamed));
        Assert.False(File.Exists(Path.Combine(folder, "palete2.frx")));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task TemplateNamedWithCapitalsReadsBackAndIsAnnouncedAsTheSavedFile()
    {
        var (writer, _) = await server.ConnectAsync();
        var (reader, readerEvents) = await server.ConnectAsync();
        var announced = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        // The created notice for report files is keyed by the string Id, not a Guid.
        using var onCreated = readerEvents.RegisterHandler<EntityCreatedEvent<ReportFile, string>>(e => announced.TrySetResult(e.EntityId));

        var added = await writer.Hub.ReportFile_AddAsync(new ReportFile { Name = "Etiqueta", ReportTypeId = "productlabels" });
        await writer.Hub.ReportFile_UpdateAsync(new ReportFile { Id = added.Id, Content = "<Report/>"u8.ToArray() });

        // Capitals in the name are kept unchanged in both the Id and Name.
        Assert.Equal(("productlabels/Etiqueta.frx", "Etiqueta"), (added.Id, added.Name));
        // The announced Id equals the one the add returned, so the reader can fetch the saved
        // content with it.
        Assert.Equal(added.Id, await announced.Task.WaitAsync(Wait));
        Assert.Equal("<Report/>"u8.ToArray(), (await reader.Hub.ReportFile_FindByIdAsync(added.Id, true))!.Content);
        await writer.DisconnectAsync();
        await reader.DisconnectAsync();
    }

    [Fact]
    public async Task JalmeRelSettingsUpdateOnlyChangedRows()
    {
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "jr-pc", Name = "Centro", HasStock = true };
        var centre = new Location { Id = Guid.NewGuid(), Code = "JR-PC", Name = "Centro", TypeId = locationType.Id, IsActive = true, PackingCentreCode = "PT02" };
        var terminal = new Terminal { Id = Guid.NewGuid(), Name = "Terminal JR", Code = "JR-T1", TerminalTypeId = TerminalType.FixedId };
        server.Seed(locationType, centre, terminal);
        var (client, _) = await server.ConnectAsync();
        var request = new JalmeRelPackagingPrintSettingsUpdateRequest
        {
            Locations = [new() { LocationId = centre.Id!.Value, PackingCentreAltCode = "PT99" }],
            Terminals = [new() { TerminalId = terminal.Id!.Value, IsJalmeRelPackagingPrintActive = true, FreedotFolder = "/freedot" }],
        };

        var first = await client.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request);
        // The same request is sent twice: the first reports the one location and one terminal it
        // changed, the second reports nothing, so only rows whose values differ are counted as
        // updated.
        var again = await client.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request);

        Assert.Equal([centre.Id.Value], first.UpdatedLocationIds);
        Assert.Equal([terminal.Id.Value], first.UpdatedTerminalIds);
        Assert.Empty(again.UpdatedLocationIds.Concat(again.UpdatedTerminalIds));
        // The stored values are read back to confirm the first call actually wrote them.
        Assert.Equal("PT99", (await client.Hub.Location_FindByIdAsync(centre.Id.Value))!.PackingCentreAltCode);
        var saved = await client.Hub.Terminal_FindByIdAsync(terminal.Id.Value);
        Assert.Equal((true, "/freedot"), (saved!.IsJalmeRelPackagingPrintActive, saved.FreedotFolder));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task PerfTraceReachesTheServerLog()
    {
        var (client, _) = await server.ConnectAsync();

        // The trace is expected to appear in the log as name, colon, milliseconds and "ms", e.g.
        // "abrir-guia: 12.5 ms".
        await client.Hub.Diagnostics_LogPerfTraceAsync(new PerfTrace.PerfTraceResult { Name = "abrir-guia", TotalMilliseconds = 12.5 });

        var logs = Path.Combine(server.ServerDirectory, "Logs");
        // The log line may land after the call returns, so the loop polls every 200 ms until it
        // appears or Wait runs out, and the assertion below then reports the failure.
        var deadline = DateTime.UtcNow + Wait;
        // Files are read through the fixture's ReadShared while the server may still be writing
        // them.
        while (!Directory.EnumerateFiles(logs).Any(f => ServerFixture.ReadShared(f).Contains("abrir-guia: 12.5 ms")) && DateTime.UtcNow < deadline)
            await Task.Delay(200);
        Assert.Contains(Directory.EnumerateFiles(logs), f => ServerFixture.ReadShared(f).Contains("abrir-guia: 12.5 ms"));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task ServerTellsItsVersionAndClearsItsCache()
    {
        var (client, _) = await server.ConnectAsync();

        // Must match the version the root HTTP page shows.
        Assert.Equal("1.0.0", (await client.Hub.Release_GetServerVersionAsync()).Version);
        // Only checks that clearing the cache completes without an error.
        await client.Hub.Cache_ClearServerCacheAsync();
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task ConnectedTerminalIsListedAndAnnounced()
    {
        var terminal = new Terminal { Id = Guid.NewGuid(), Name = "Terminal P", Code = "PRS-T1", TerminalTypeId = TerminalType.FixedId };
        server.Seed(terminal);
        // The watcher connects and registers its handler before the station connects, so the
        // connected notice cannot be missed.
        var (watcher, events) = await server.ConnectAsync();
        var announced = new TaskCompletionSource<Guid?>(TaskCreationOptions.RunContinuationsAsynchronously);
        using var onConnected = events.RegisterHandler<TerminalConnectedEvent>(e => announced.TrySetResult(e.Terminal.Id));

        // Connecting with the terminal's Id makes this connection count as that seeded terminal.
        var (station, _) = await server.ConnectAsync(terminal.Id);

        Assert.Equal(terminal.Id, await announced.Task.WaitAsync(Wait));
        // Besides the notice, the terminal must appear in the hub's list of connected terminals.
        Assert.Contains(terminal.Id!.Value, await watcher.Hub.Hub_GetConnectedTerminalIdsAsync());
        await station.DisconnectAsync();
        await watcher.DisconnectAsync();
    }

    [Fact]
    public async Task PrintJobIsRelayedToThePrintServerTerminalAndItsAnswerReturned()
    {
        var terminal = new Terminal { Id = Guid.NewGuid(), Name = "Impressão", Code = "PRT-1", TerminalTypeId = TerminalType.PrintServerId };
        server.Seed(terminal);
        // The helper connects as the seeded print-server terminal and records the pallet-label
        // jobs it receives.
        var (printServer, printer) = await PrintTerminal.ConnectAsync(server, terminal.Id!.Value);
        var (client, _) = await server.ConnectAsync();
        var documentId = Guid.NewGuid();

        // The client asks the hub to relay the job to that terminal and gets back its answer.
        var printed = await client.Hub.PrintServer_PrintPalletLabelsAsync(terminal.Id!.Value, documentId, "Zebra", "palletlabels/palete.frx", 2, ["HU-1"]);

        Assert.True(printed);
        var job = await printer.PalletLabels.Task.WaitAsync(Wait);
        // Every argument must reach the print terminal unchanged, including the copy count of 2
        // and the handling-unit list.
        Assert.Equal((documentId, "Zebra", "palletlabels/palete.frx", 2), (job.DocumentId, job.Printer, job.ReportId, job.NumCopies));
        Assert.Equal(["HU-1"], job.HandlingUnits!);
        // For an Id with no connected print server the relay returns false instead of throwing.
        Assert.False(await client.Hub.PrintServer_PrintPalletLabelsAsync(Guid.NewGuid(), documentId, "Zebra", "palletlabels/palete.frx", 2, ["HU-1"]));
        await client.DisconnectAsync();
        await printServer.DisconnectAsync();
    }
}
