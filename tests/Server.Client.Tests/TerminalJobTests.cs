/*
 * Drives whole jobs on the scanning terminal through TerminalApp and checks their effects through
 * a second hub connection to the same Server. The jobs are choosing a handheld on a fixed
 * terminal, creating an internal movement and saving a scanned product, printing a guide through a
 * connected print terminal and receiving its transport, and logging a receipt scan's timing trace.
 * Seed inserts the shared rows once per fixture under a lock. Open starts the app with a chosen
 * terminal in storage, and unlike the search dialog tests it does not wait for the home.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Server.Tests;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Server.Client.Tests;

/// <summary>
/// The jobs of the scanning terminal: its own router, layout, pages and dialogs with their real
/// Api* services, against the Server started by the fixture.
/// </summary>
[Collection("server")]
public class TerminalJobTests(ServerFixture server)
{
    private static readonly Guid HandheldTypeId = new("8156F882-E953-43E5-9F34-0F960B3F32C8");
    private static readonly Guid FixedTypeId = new("310D05B5-0217-45F5-BE41-1AD235537EA1");
    private static readonly Guid WarehouseTypeId = new("3C1E2F0A-6B7D-4E55-9A21-0F4D8B6C1A01");
    private static readonly object SeedLock = new();
    /// <summary>
    /// The fixture already seeded, compared by reference; a new fixture is seeded again.
    /// </summary>
    private static ServerFixture? _seeded;
    private static readonly Guid GtTypeId = new("9A8D35A9-DB03-4725-9E34-F01FF85D696D");
    private static Terminal Handheld = null!, Fixed = null!, PrintServer = null!;
    private static Series Series = null!;
    private static Customer Customer = null!;
    private static CustomerAddress Address = null!;
    private static Location Origin = null!, Destination = null!;
    private static Product Eggs = null!;

    /// <summary>
    /// A packing centre with two warehouses, a series, one handheld and one fixed terminal there.
    /// </summary>
    private void Seed()
    {
        lock (SeedLock)
        {
            // Returns at once when this fixture's database already holds the rows.
            if (_seeded == server) return;
            var centre = new Location { Id = Guid.NewGuid(), Code = "HH-CE", Name = "Centro", TypeId = WarehouseTypeId, IsActive = true };
            Origin = new Location { Id = Guid.NewGuid(), Code = "HH-A1", Name = "Armazém 1", ParentId = centre.Id, TypeId = WarehouseTypeId, IsActive = true, CanStoreFinishedProducts = true };
            Destination = new Location { Id = Guid.NewGuid(), Code = "HH-A2", Name = "Armazém 2", ParentId = centre.Id, TypeId = WarehouseTypeId, IsActive = true, CanStoreFinishedProducts = true };
            var series = Series = new Series { Id = Guid.NewGuid(), Code = "HH", Name = "Série", IsActive = true };
            Handheld = new Terminal { Id = Guid.NewGuid(), Code = "PDA1", Name = "PDA Armazém", TerminalTypeId = HandheldTypeId, LocationId = centre.Id, SeriesId = series.Id, IsActive = true };
            Fixed = new Terminal { Id = Guid.NewGuid(), Code = "FIX1", Name = "Terminal Fixo", TerminalTypeId = FixedTypeId, LocationId = centre.Id, SeriesId = series.Id, IsActive = true };
            // The barcode is what the scan tests send as scanner input, and it leads the page to
            // this product.
            Eggs = new Product { Id = Guid.NewGuid(), Name = "Ovos classe L", Reference = "HH-E1", AltReference = "", Barcode = "5601234000017", GTIN = "", UOMId = UOM.BaseUnitId, DefaultPurchaseUOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.NoneId, IsActive = true };
            PrintServer = new Terminal { Id = Guid.NewGuid(), Code = "PS1", Name = "Impressão", TerminalTypeId = new Guid("9AA0F7BE-B667-4340-A392-D1CA54C9A2F7"), IsActive = true };
            // Guides printed from the handheld go to the print server's Zebra GT printer with the
            // guia-transporte report and 2 copies, the exact tuple the print test expects the
            // print terminal to receive.
            var rule = new TerminalDocumentTemplateRule { TerminalId = Handheld.Id, DocumentTypeId = GtTypeId, PrinterTerminalId = PrintServer.Id, Printer = "Zebra GT", Report = "guia-transporte", NumCopies = 2 };
            var customer = Customer = new Customer { Id = Guid.NewGuid(), Code = "HH-C1", Name = "Quinta do Vale", VatNumber = "501234567", IsActive = true };
            Address = new CustomerAddress { Id = Guid.NewGuid(), CustomerId = customer.Id, Name = "Sede", Address = "Rua do Ovo 1", City = "Leiria", PostalCode = "2400-001" };
            server.Seed(customer, Address, centre, Origin, Destination, series, Handheld, Fixed, PrintServer, rule, Eggs);
            _seeded = server;
        }
    }

    /// <summary>
    /// The app opened with the given terminal in the browser's storage.
    /// </summary>
    private (TerminalApp App, IRenderedComponent<IComponent> Page) Open(Func<Terminal> stored)
    {
        Seed();
        var app = new TerminalApp(server);
        // The terminal comes through a function, so the static field is read after Seed has
        // assigned it; passing the field itself would pass null on the first call.
        var page = app.Start(stored().Id!.Value);
        return (app, page);
    }

    [Fact]
    public async Task AFixedTerminalAsksAgainAmongHandheldsOnlyAndTheChoiceIsStoredAndOpensTheHome()
    {
        var (app, page) = Open(() => Fixed);
        await using var _ = app;

        // A fixed terminal in storage does not open the home but asks for a terminal again, which
        // this test waits for through the Confirmar button.
        TerminalApp.Until(page, m => m.Contains("Confirmar"));
        var select = page.FindComponent<MudSelect<Terminal>>();
        // The select renders its items only while its menu is open.
        await select.InvokeAsync(select.Instance.OpenMenu);
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindComponents<MudSelectItem<Terminal>>()), TimeSpan.FromSeconds(10));
        var names = page.FindComponents<MudSelectItem<Terminal>>().Select(i => i.Instance.Value!.Code).ToList();
        Assert.Contains("PDA1", names);
        Assert.DoesNotContain("FIX1", names);
        await page.InvokeAsync(() => select.Instance.ValueChanged.InvokeAsync(select.FindComponents<MudSelectItem<Terminal>>().First(i => i.Instance.Value!.Code == "PDA1").Instance.Value));
        page.FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click();

        TerminalApp.Until(page, m => m.Contains("Movimentos Internos") && m.Contains("Expedições Offline"));
        // Stored is the raw JSON that was written, so the id appears in quotes.
        Assert.Equal($"\"{Handheld.Id}\"", app.Stored("terminalId"));
        Assert.Equal(Handheld.Id, app.Get<IApiClient>().TerminalId);
    }

    [Fact]
    public async Task AnInternalMovementIsCreatedUnderItsLeaseAndAScannedProductIsSaved()
    {
        var (app, page) = Open(() => Handheld);
        await using var _ = app;
        // GoTo waits for the home before moving to the new movement page.
        app.GoTo(page, "Documents/MS/new", "Armazem Destino");

        var selects = page.FindComponents<LocationSelect>();
        // The value comes from the select's own grouped list, so it is an instance the select
        // already holds.
        await page.InvokeAsync(() => selects[0].Instance.ValueChanged.InvokeAsync(selects[0].Instance.LocationsByParent.Values.SelectMany(l => l).First(l => l.Id == Origin.Id)));
        await page.InvokeAsync(() => selects[1].Instance.ValueChanged.InvokeAsync(selects[1].Instance.LocationsByParent.Values.SelectMany(l => l).First(l => l.Id == Destination.Id)));
        page.FindAll("button").First(b => b.TextContent.Contains("Confirmar", StringComparison.OrdinalIgnoreCase)).Click();

        TerminalApp.Until(page, m => m.Contains("GRAVAR", StringComparison.OrdinalIgnoreCase) && m.Contains("Armazém 2"));
        // Once the movement is created, the page's address ends with its barcode.
        var barcode = app.Get<NavigationManager>().Uri.Split('/').Last();
        // A separate connection checks what the Server stored and which terminal holds the
        // document's lease.
        var (other, _) = await server.ConnectAsync();
        var document = await other.Hub.Document_FindByBarcodeAsync(barcode, []);
        Assert.Equal((Origin.Id, Destination.Id), (document!.OriginLocationId, document.DestinationLocationId));
        Assert.Equal(Handheld.Id, (await other.Hub.DocumentLease_FindByDocumentIdAsync(document.Id!.Value))?.TerminalId);

        await app.Scan(page, Eggs.Barcode);
        page.WaitForAssertion(() => page.FindComponent<DocumentLineAllocationDetailDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));
        // Waits for the detail dialog to close before looking for the new line on the page.
        page.WaitForAssertion(() => Assert.Empty(page.FindComponents<DocumentLineAllocationDetailDialog>()), TimeSpan.FromSeconds(20));
        TerminalApp.Until(page, m => m.Contains("Ovos classe L"));
        page.WaitForAssertion(() => page.FindAll("button").First(b => b.TextContent.Trim() == "Gravar").Click());
        TerminalApp.Until(page, m => m.Contains("Documento Atualizado"));
        // Reads the document again with its lines, to check that exactly one line was saved, for
        // the scanned product.
        var saved = await other.Hub.Document_FindByIdAsync(document.Id.Value, ["DocumentLines"]);
        Assert.Equal(Eggs.Id, Assert.Single(saved!.DocumentLines!).ProductId);
        await other.DisconnectAsync();
    }

    [Fact]
    public async Task AGuideIsPrintedThroughThePrintServerAndItsTransportIsReceivedByItsBarcode()
    {
        // Seeds first because the print terminal must connect, and the guide must exist, before
        // the app opens it.
        Seed();
        var (other, _) = await server.ConnectAsync();
        // The print terminal is connected before the print is asked for, so it is there to receive
        // the print request.
        var (printClient, printer) = await PrintTerminal.ConnectAsync(server, PrintServer.Id!.Value);
        var (app, page) = Open(() => Handheld);
        await using var _ = app;
        var id = await other.Hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = GtTypeId, SeriesId = Series.Id, Date = DateTime.Today, OriginLocationId = Origin.Id, DestinationLocationId = Destination.Id });
        var barcode = (await other.Hub.Document_FindByIdAsync(id, []))!.Barcode;

        app.GoTo(page, "Documents/GT/" + barcode, barcode);
        var menu = page.FindComponents<MudMenu>().First(m => m.Markup.Contains("mud-menu"));
        await page.InvokeAsync(() => menu.Instance.OpenMenuAsync(EventArgs.Empty));
        page.WaitForAssertion(() => page.FindAll(".mud-menu-item").First(i => i.TextContent.Contains("Documento")).Click(), TimeSpan.FromSeconds(10));
        // Waits up to 10 seconds for the print terminal to receive the document id, printer,
        // report and copies.
        Assert.Equal((id, "Zebra GT", "guia-transporte", 2), await printer.Document.Task.WaitAsync(TimeSpan.FromSeconds(10)));

        // The guide is put in transit through the hub, the state the transport receipt page
        // expects.
        await other.Hub.Document_SetDocumentStatusAsync(id, "in_transit");
        await page.InvokeAsync(() => app.Get<NavigationManager>().NavigateTo("/scan-terminal/Transport"));
        TerminalApp.Until(page, m => m.Contains("Recebimento de Transporte"));
        // The barcode link opens the page's scan step, which the scan that follows depends on.
        page.FindAll(".mud-link").First(l => l.InnerHtml.Contains("fa-barcode")).Click();
        await app.Scan(page, barcode);
        TerminalApp.Until(page, m => m.Contains("transporte concluido"));
        // Receiving the transport must leave the guide finished on the Server.
        Assert.Equal("finished", (await other.Hub.Document_FindByIdAsync(id, ["DocumentStatus"]))!.DocumentStatus!.Code);
        await other.DisconnectAsync();
        await printClient.DisconnectAsync();
    }

    [Fact]
    public async Task AProductScannedOnAReceiptSendsItsTimingTraceToTheServerLog()
    {
        Seed();
        var (other, _) = await server.ConnectAsync();
        var id = await other.Hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = DocumentType.RMId, SeriesId = Series.Id, Date = DateTime.Today, DestinationLocationId = Destination.Id });
        var barcode = (await other.Hub.Document_FindByIdAsync(id, []))!.Barcode;
        // The helper connection is closed before the app starts; only the Server's log is checked
        // afterwards.
        await other.DisconnectAsync();
        var (app, page) = Open(() => Handheld);
        await using var _ = app;
        app.GoTo(page, "Documents/RM/" + barcode, barcode);

        await app.Scan(page, Eggs.Barcode);
        page.WaitForAssertion(() => page.FindComponent<DocumentLineAllocationDetailDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));

        var logs = Path.Combine(server.ServerDirectory, "Logs");
        // ReadShared is used because the Server may still hold the log file open. Both markers
        // must appear in the same file.
        page.WaitForAssertion(() => Assert.Contains(Directory.EnumerateFiles(logs), f => ServerFixture.ReadShared(f).Contains("PerfTrace ProcessBarcodeAsync:") && ServerFixture.ReadShared(f).Contains("After LoadProductAsync")), TimeSpan.FromSeconds(20));
    }
}
