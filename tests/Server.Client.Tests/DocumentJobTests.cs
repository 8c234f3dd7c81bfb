/*
 * Drives the Blazor terminal pages through a bUnit-rendered TerminalApp against a live Server and
 * checks the documents, leases and print jobs the Server ends up with. Seed writes one fixed set
 * of locations, terminals, product, lot and stock into static fields that every test reads. Open
 * seeds, starts the app as the handheld and navigates; NewDocumentAsync creates each test's own
 * document through a second client. That client then reads the Server's state back. The page saves
 * in the background, so reads go through Eventually or TerminalApp.Until rather than a single
 * look.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Server.Tests;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.QR;

namespace Server.Client.Tests;

/// <summary>
/// The terminal's document jobs: a transport received by its multi-part QR, scanning, packing and
/// closing a document under its lease, and pallet labels printed through the print server.
/// </summary>
[Collection("server")]
public class DocumentJobTests(ServerFixture server)
{
    /// <summary>
    /// Shared by the product and its packaging, and embedded in the scanned GS1 codes.
    /// </summary>
    private const string Gtin = "05601234000023";
    private static readonly object SeedLock = new();
    /// <summary>
    /// Static and compared with the fixture instance, so seeding happens once per ServerFixture
    /// across all tests of the class, and again only if a new fixture appears.
    /// </summary>
    private static ServerFixture? _seeded;
    private static Terminal Handheld = null!, PrintServer = null!;
    private static Series Series = null!;
    private static Location Origin = null!, Destination = null!;
    private static Product Eggs = null!;
    private static UOM Unit = null!;
    private static Supplier Farm = null!;
    private static Customer Shop = null!;

    /// <summary>
    /// A centre with two warehouses, a handheld printing pallet labels on a print server, and 140
    /// boxes of eggs of lot DJL1 in stock at the origin, 40 of them on pallet DJ-HU-0001.
    /// </summary>
    private void Seed()
    {
        lock (SeedLock)
        {
            // _seeded is set only after server.Seed returns, so if seeding throws, the next call
            // tries again.
            if (_seeded == server) return;
            var centre = new Location { Id = Guid.NewGuid(), Code = "DJ-CE", Name = "Centro DJ", TypeId = LocationType.WarehouseId, IsActive = true };
            Origin = new Location { Id = Guid.NewGuid(), Code = "DJ-A1", Name = "Cais 1", ParentId = centre.Id, TypeId = LocationType.WarehouseId, IsActive = true, CanStoreFinishedProducts = true };
            Destination = new Location { Id = Guid.NewGuid(), Code = "DJ-A2", Name = "Cais 2", ParentId = centre.Id, TypeId = LocationType.WarehouseId, IsActive = true, CanStoreFinishedProducts = true };
            Series = new Series { Id = Guid.NewGuid(), Code = "DJ", Name = "Série DJ", IsActive = true };
            PrintServer = new Terminal { Id = Guid.NewGuid(), Code = "DJ-PS", Name = "Impressão DJ", TerminalTypeId = TerminalType.PrintServerId, IsActive = true };
            Handheld = new Terminal { Id = Guid.NewGuid(), Code = "DJ-PDA", Name = "PDA Cais", TerminalTypeId = TerminalType.HandheldId, LocationId = centre.Id, SeriesId = Series.Id, IsActive = true,
                PalletLabelPrinterTerminalId = PrintServer.Id, PalletLabelPrinter = "Zebra PL", PalletLabelReport = "etiqueta-palete" };
            Unit = new UOM { Id = Guid.NewGuid(), Name = "Caixa", Abbreviation = "cx", Factor = 1, IsActive = true };
            Eggs = new Product { Id = Guid.NewGuid(), Name = "Ovos DJ classe M", Reference = "DJ-E1", AltReference = "", Barcode = "DJ-E1-BC", GTIN = Gtin, UOMId = Unit.Id, DefaultPurchaseUOMId = Unit.Id, DefaultSalesUOMId = Unit.Id, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true };
            var packaging = new ProductPackaging { Id = Guid.NewGuid(), ProductId = Eggs.Id, UOMId = Unit.Id, Name = "Caixa 30", Quantity = 1, GTIN = Gtin, AltReference = "" };
            var lot = new Lot { Id = Guid.NewGuid(), Code = "DJL1", LotTypeId = LotType.FinishedProductId, SeriesId = Series.Id, ProductId = Eggs.Id };
            // A finished stock document dated yesterday puts 100 boxes of DJL1 at Origin; the
            // second allocation below adds 40 on pallet DJ-HU-0001, giving the 140 in stock.
            var stock = new Document { Id = Guid.NewGuid(), DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, SeriesId = Series.Id, Number = 1, Date = DateTime.Today.AddDays(-1), Barcode = "DJ-SI-1" };
            var line = new DocumentLine { Id = Guid.NewGuid(), DocumentId = stock.Id, LineNumber = 1, ProductId = Eggs.Id, UOMId = Unit.Id, MainUOMId = Unit.Id, Quantity = 100, MainUOMQuantity = 100, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
            var allocation = new DocumentLineAllocation { Id = Guid.NewGuid(), DocumentId = stock.Id, DocumentLineId = line.Id, ProductId = Eggs.Id, ProductPackagingId = packaging.Id, LotId = lot.Id, DestinationLocationId = Origin.Id,
                UOMId = Unit.Id, MainUOMId = Unit.Id, Quantity = 100, MainUOMQuantity = 100, UOMToMainNumerator = 1, UOMToMainDenominator = 1, UOMName = "Caixa", UOMAbbreviation = "cx" };
            var pallet = new HandlingUnit { Id = Guid.NewGuid(), HandlingUnitTypeId = new Guid("6A4C1E8B-2D5F-4E37-8B90-1F3A5C7E9D01"), SeriesId = Series.Id, Date = DateTime.Today, HandlingUnitIdentifier = "DJ-HU-0001" };
            var onPallet = new DocumentLineAllocation { Id = Guid.NewGuid(), DocumentId = stock.Id, DocumentLineId = line.Id, ProductId = Eggs.Id, LotId = lot.Id, DestinationLocationId = Origin.Id, DestinationHandlingUnitId = pallet.Id,
                UOMId = Unit.Id, MainUOMId = Unit.Id, Quantity = 40, MainUOMQuantity = 40, UOMToMainNumerator = 1, UOMToMainDenominator = 1, UOMName = "Caixa", UOMAbbreviation = "cx" };
            Farm = new Supplier { Id = Guid.NewGuid(), Code = "DJ-F1", Name = "Granja DJ", VatNumber = "509000001", IsActive = true };
            // The supplier's own GTIN differs from the product's; the receipt test scans this one.
            var supplied = new ProductSupplier { Id = Guid.NewGuid(), ProductId = Eggs.Id, SupplierId = Farm.Id, GTIN = "05609876000012" };
            Shop = new Customer { Id = Guid.NewGuid(), Code = "DJ-C1", Name = "Mercearia DJ", VatNumber = "501111111", IsActive = true };
            server.Seed(centre, Origin, Destination, Series, PrintServer, Handheld, Unit, Eggs, packaging, lot, stock, line, allocation, pallet, onPallet, Farm, supplied, Shop);
            _seeded = server;
        }
    }

    private (TerminalApp App, IRenderedComponent<IComponent> Page) Open(string route, string shows)
    {
        Seed();
        var app = new TerminalApp(server);
        // The app runs as the handheld, so leases are taken in its name and pallet labels go to
        // its configured printer and report.
        var page = app.Start(Handheld.Id!.Value);
        app.GoTo(page, route, shows);
        return (app, page);
    }

    private async Task<(Guid Id, string Barcode)> NewDocumentAsync(Shared.Client.Network.ApiClient client, Guid? typeId = null)
    {
        Seed();
        // Origin, destination, supplier and customer are all set, so the same call serves GT, RM,
        // EX and MS documents.
        var id = await client.Hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = typeId ?? DocumentType.GTId, SeriesId = Series.Id, Date = DateTime.Today, OriginLocationId = Origin.Id, DestinationLocationId = Destination.Id, SupplierId = Farm.Id, CustomerId = Shop.Id });
        // The barcode is read back from the Server, since the document sent carries none.
        return (id, (await client.Hub.Document_FindByIdAsync(id, []))!.Barcode);
    }

    /// <summary>
    /// Scans the code; with a count, confirms the allocation dialog and waits for the line to hold that many.
    /// </summary>
    private static async Task Scan(TerminalApp app, IRenderedComponent<IComponent> page, string code, int allocations = 0)
    {
        await app.Scan(page, code);
        if (allocations == 0) return;
        page.WaitForAssertion(() => page.FindComponent<DocumentLineAllocationDetailDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));
        // Counts edit icons in the markup: Split yields one piece more than the number of matches,
        // so two icons give three pieces and a count of 2.
        TerminalApp.Until(page, m => m.Split("fa-pen-to-square").Length - 1 == allocations);
    }

    /// <summary>
    /// Retries for up to 20 seconds until a matching button or menu item exists and the click does
    /// not throw.
    /// </summary>
    private static void Click(IRenderedComponent<IComponent> page, Func<AngleSharp.Dom.IElement, bool> which)
        => page.WaitForAssertion(() => page.FindAll("button, .mud-menu-item").First(which).Click(), TimeSpan.FromSeconds(20));

    /// <summary>
    /// What the Server holds once it satisfies the check (the page saves on its own time).
    /// </summary>
    private static async Task<T> Eventually<T>(Func<Task<T>> read, Func<T, bool> check)
    {
        var value = await read();
        // Up to 100 more reads 200 ms apart, about 20 seconds. The last value is returned even if
        // the check never passed, so the caller's assertion reports it.
        for (var i = 0; i < 100 && !check(value); i++) { await Task.Delay(200); value = await read(); }
        return value;
    }

    [Fact]
    public async Task ATransportNotYetOnTheServerIsReceivedByItsMultiPartQrCode()
    {
        Seed();
        var id = Guid.NewGuid();
        // Twelve lines with random descriptions make the payload large enough that the serialized
        // guide is split into several QR parts, which the assertion below requires.
        var lines = Enumerable.Range(1, 12).Select(i => new DocumentLine { Id = Guid.NewGuid(), DocumentId = id, LineNumber = i, ProductId = Eggs.Id, UOMId = Unit.Id, MainUOMId = Unit.Id, Quantity = i, MainUOMQuantity = i, UOMToMainNumerator = 1, UOMToMainDenominator = 1, Description = Guid.NewGuid().ToString() }).ToList();
        var guide = new Document { Id = id, DocumentTypeId = DocumentType.GTId, DocumentTypeCode = "GT", DocumentStatusId = DocumentStatus.InTransitId, SeriesId = Series.Id, Number = 900, Barcode = "DJ-GT-QR", Date = DateTime.Today, OriginLocationId = Origin.Id, DestinationLocationId = Destination.Id, DocumentLines = lines };
        var codes = new DocumentQRService().SerializeDocuments([guide]).GetParts().Select(p => p.Code).ToList();
        Assert.InRange(codes.Count, 2, 9);
        var (app, page) = Open("Transport", "Recebimento de Transporte");
        await using var _ = app;
        var (other, _) = await server.ConnectAsync();

        // The same codes are scanned twice: the first pass integrates the guide, and the second
        // must report it as already integrated.
        foreach (var expected in new[] { "DJ-GT-QR integrado", "já integrado" })
        {
            page.FindAll(".mud-link").First(l => l.InnerHtml.Contains("fa-qrcode")).Click();
            TerminalApp.Until(page, m => m.Contains("Leia os Códigos QR"));
            // The parts are fed in reverse order, so the reader must accept them out of sequence.
            foreach (var code in codes.AsEnumerable().Reverse()) await Scan(app, page, code);
            TerminalApp.Until(page, m => m.Contains(expected) && !m.Contains("Leia os Códigos QR"));
        }

        var received = await other.Hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentStatus"]);
        // Receiving by QR keeps the guide in_transit and with all 12 lines.
        Assert.Equal(("in_transit", 12), (received!.DocumentStatus!.Code, received.DocumentLines!.Count));
        await other.DisconnectAsync();
    }

    [Fact]
    public async Task AGuideGetsItsGs1AndBoxScansPackedOnAPalletAndGoesInTransitUnderItsLease()
    {
        var (other, _) = await server.ConnectAsync();
        var (id, barcode) = await NewDocumentAsync(other);
        var (app, page) = Open("Documents/GT/" + barcode, "Gravar");
        await using var _ = app;
        // Opening the guide on the handheld leases it to that terminal.
        Assert.Equal(Handheld.Id, (await other.Hub.DocumentLease_FindByDocumentIdAsync(id))?.TerminalId);

        // GS1 AI 01 carries the GTIN and AI 10 the lot, so this adds one allocation of lot DJL1.
        await Scan(app, page, "01" + Gtin + "10DJL1", 1);
        await Scan(app, page, "001" + Gtin + "!DJL1!31-12-2030!30!G1!E1!LP1!OP1!2!CX0001!Ovos DJ*", 2);
        // The pallet button packs the allocations onto a handling unit; the Server copy is polled
        // until every allocation has one.
        Click(page, b => b.InnerHtml.Contains("fa-pallet-boxes"));

        var packed = await Eventually(() => other.Hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.Lot"]),
            d => d!.DocumentLines!.Count > 0 && d.DocumentLines[0].DocumentLineAllocations!.All(a => a.DestinationHandlingUnitId != null));
        var allocations = Assert.Single(packed!.DocumentLines!).DocumentLineAllocations!;
        Assert.Equal(2, allocations.Count);
        Assert.All(allocations, a => Assert.Equal("DJL1", a.Lot!.Code));
        // One distinct non-null handling unit means both scans went onto the same pallet.
        Assert.Single(allocations.Select(a => a.DestinationHandlingUnitId).Distinct(), hu => hu != null);

        await page.InvokeAsync(() => page.FindComponents<MudBlazor.MudMenu>().Last().Instance.OpenMenuAsync(EventArgs.Empty));
        Click(page, i => i.TextContent.Contains("Em Transito"));
        TerminalApp.Until(page, m => m.Contains("Documento em Transito"));
        Assert.Equal("in_transit", (await other.Hub.Document_FindByIdAsync(id, ["DocumentStatus"]))!.DocumentStatus!.Code);
        // Going in transit must also release the handheld's lease.
        Assert.Null(await Eventually(() => other.Hub.DocumentLease_FindByDocumentIdAsync(id), l => l == null));
        await other.DisconnectAsync();
    }

    [Theory]
    [InlineData("Cancelar Documento", "canceled")]
    [InlineData(null, "open")]
    public async Task ClosingAGuideReleasesItsLease(string? action, string status)
    {
        var (other, _) = await server.ConnectAsync();
        var (id, barcode) = await NewDocumentAsync(other);
        var (app, page) = Open("Documents/GT/" + barcode, "Gravar");
        await using var _ = app;
        Assert.NotNull(await other.Hub.DocumentLease_FindByDocumentIdAsync(id));

        // With no action the page is left by the back chevron, and the guide must stay open;
        // cancelling needs a "Sim" confirmation.
        if (action == null)
            Click(page, b => b.InnerHtml.Contains("fa-chevron-left"));
        else
        {
            await page.InvokeAsync(() => page.FindComponents<MudBlazor.MudMenu>().Last().Instance.OpenMenuAsync(EventArgs.Empty));
            Click(page, i => i.TextContent.Contains(action));
            Click(page, b => b.TextContent.Trim() == "Sim");
        }

        TerminalApp.Until(page, m => !m.Contains("Gravar") && app.Get<NavigationManager>().Uri.EndsWith("/Documents/GT"));
        Assert.Equal(status, (await other.Hub.Document_FindByIdAsync(id, ["DocumentStatus"]))!.DocumentStatus!.Code);
        Assert.Null(await Eventually(() => other.Hub.DocumentLease_FindByDocumentIdAsync(id), l => l == null));
        await other.DisconnectAsync();
    }

    [Fact]
    public async Task AGuideLeasedByAnotherTerminalOpensReadOnlyAndKeepsThatLease()
    {
        var (other, _) = await server.ConnectAsync();
        var (id, barcode) = await NewDocumentAsync(other);
        // The print server holds the lease for a minute, so the handheld cannot take it.
        await other.Hub.DocumentLease_AcquireAsync(id, PrintServer.Id!.Value, TimeSpan.FromMinutes(1));

        var (app, page) = Open("Documents/GT/" + barcode, "Guia de Transporte " + barcode);
        // With no Gravar button the guide is open read-only.
        Assert.DoesNotContain("Gravar", page.Markup);
        await app.DisposeAsync();

        // Closing the read-only page must not release a lease the handheld never held.
        Assert.Equal(PrintServer.Id, (await other.Hub.DocumentLease_FindByDocumentIdAsync(id))?.TerminalId);
        await other.DisconnectAsync();
    }

    [Fact]
    public async Task AReceiptScannedByItsSuppliersGs1IsPackedAndItsPalletLabelPrintedThroughThePrintServer()
    {
        Seed();
        // Connecting as the print server terminal lets the test capture the pallet-label job the
        // handheld sends.
        var (printClient, printer) = await PrintTerminal.ConnectAsync(server, PrintServer.Id!.Value);
        var (other, _) = await server.ConnectAsync();
        var (id, barcode) = await NewDocumentAsync(other, DocumentType.RMId);
        var (app, page) = Open("Documents/RM/" + barcode, "Gravar");
        await using var _ = app;

        // Supplier GTIN under AI 01, supplier lot SUP-L7 under AI 10, then a GS separator before
        // AI 37, the count of 12.
        await Scan(app, page, "0105609876000012" + "10SUP-L7\u001d3712", 1);
        Click(page, b => b.InnerHtml.Contains("fa-pallet-boxes"));

        var (documentId, labelPrinter, report, _, units) = await printer.PalletLabels.Task.WaitAsync(TimeSpan.FromSeconds(20));
        var saved = await other.Hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit", "DocumentLines.DocumentLineAllocations.Lot"]);
        var line = Assert.Single(saved!.DocumentLines!);
        var allocation = Assert.Single(line.DocumentLineAllocations!);
        Assert.Equal((Eggs.Id, "SUP-L7"), (line.ProductId, allocation.Lot?.SupplierLotCode));
        Assert.Equal((id, "Zebra PL", "etiqueta-palete"), (documentId, labelPrinter, report));
        // Exactly one unit is printed, and it is the pallet the single allocation was packed onto.
        Assert.Equal(allocation.DestinationHandlingUnit!.HandlingUnitIdentifier, Assert.Single(units!));
        await other.DisconnectAsync();
        await printClient.DisconnectAsync();
    }

    [Theory]
    [InlineData("EX", "01" + Gtin + "10DJL1", "DJL1")]
    [InlineData("MS", "DJ-HU-0001", "DJL1")]
    public async Task DocumentsAreListedOpenedByTheirBarcodeAndTakeAScannedProductOrPalletWithItsLot(string type, string code, string lot)
    {
        var (other, _) = await server.ConnectAsync();
        var (id, barcode) = await NewDocumentAsync(other, type == "EX" ? DocumentType.EXId : DocumentType.MSId);
        var (app, page) = Open("Documents/" + type, barcode);
        await using var _ = app;

        // Scanning a document's barcode on the list page opens that document.
        await app.Scan(page, barcode);
        TerminalApp.Until(page, m => m.Contains("Gravar") && app.Get<NavigationManager>().Uri.EndsWith(barcode));
        await Scan(app, page, code, 1);
        Click(page, b => b.TextContent.Trim() == "Gravar");

        TerminalApp.Until(page, m => m.Contains("Documento Atualizado"));
        var saved = await other.Hub.Document_FindByIdAsync(id, ["DocumentLines", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.Lot"]);
        var line = Assert.Single(saved!.DocumentLines!);
        Assert.Equal(Eggs.Id, line.ProductId);
        // The lot may be recorded as the lot's own code or as its supplier lot code.
        Assert.Contains(lot, new[] { line.DocumentLineAllocations![0].Lot?.Code, line.DocumentLineAllocations[0].Lot?.SupplierLotCode });
        await other.DisconnectAsync();
    }
}
