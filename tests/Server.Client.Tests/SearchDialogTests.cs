/*
 * Renders the scanning terminal through TerminalApp against the fixture's Server, then checks the
 * result in the markup and in the Server's database or services. The checks cover the home cards'
 * counts, what the settings dialog saves, the disconnected overlay around a hub reconnect, browser
 * input reaching a page, and what each search or pick dialog lists or returns. Every test starts
 * with Open. Open seeds one shared data set, once per fixture and under a lock, then starts the
 * app as the seeded handheld and waits for the home. Seeded rows stay in static fields so tests
 * can pass them to dialogs and compare their ids, and each test disposes its own TerminalApp with
 * await using.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Models;
using Server.Tests;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Server.Client.Tests;

/// <summary>
/// The terminal's settings, its home counts and the search and pick dialogs the pages open, against
/// the Server started by the fixture.
/// </summary>
[Collection("server")]
public class SearchDialogTests(ServerFixture server)
{
    /// <summary>
    /// Makes the check of _seeded and the inserts one step, so two callers cannot both find the
    /// fixture unseeded and insert the same codes twice.
    /// </summary>
    private static readonly object SeedLock = new();
    /// <summary>
    /// The fixture whose database already holds the seed. It is compared by reference, so a new
    /// ServerFixture with its own Server and database is seeded again, while repeat calls on the
    /// same one return at once.
    /// </summary>
    private static ServerFixture? _seeded;
    /// <summary>
    /// These fields are assigned only inside Seed and stay null until the first Open. Every test
    /// reads them after that call.
    /// </summary>
    private static Terminal Handheld = null!, PrintServer = null!;
    private static Location Store = null!, Other = null!, Site = null!;
    private static Series Series = null!;
    private static Customer Customer = null!, OtherCustomer = null!;
    private static CustomerAddress Address = null!;
    private static Supplier Supplier = null!, OtherSupplier = null!;
    private static Product Eggs = null!;
    private static ProductPackaging Box = null!;
    private static PackSpec PackSpec = null!;

    /// <summary>
    /// A warehouse with 12 boxed eggs in stock (7 more elsewhere), a customer's and a supplier's
    /// confirmed orders (an open one each, a confirmed one of another customer and supplier), one
    /// document of each kind the home counts, a stopped run, an open offline shipment, one handheld
    /// and a print server with one printer.
    /// </summary>
    private void Seed()
    {
        lock (SeedLock)
        {
            if (_seeded == server) return;
            // The centre is the parent of both stocked warehouses and is the handheld's location,
            // so the settings test expects SD-CE as the current location before switching to Site.
            var centre = new Location { Id = Guid.NewGuid(), Code = "SD-CE", Name = "Centro SD", TypeId = LocationType.WarehouseId, IsActive = true };
            Store = new Location { Id = Guid.NewGuid(), Code = "SD-A1", Name = "Armazém SD", ParentId = centre.Id, TypeId = LocationType.WarehouseId, IsActive = true, CanStoreFinishedProducts = true };
            Other = new Location { Id = Guid.NewGuid(), Code = "SD-A2", Name = "Armazém SD 2", ParentId = centre.Id, TypeId = LocationType.WarehouseId, IsActive = true, CanStoreFinishedProducts = true };
            // A second top-level location with no parent, used as the new location the settings
            // test saves for the handheld.
            Site = new Location { Id = Guid.NewGuid(), Code = "SD-CE2", Name = "Centro SD Norte", TypeId = LocationType.WarehouseId, IsActive = true };
            Series = new Series { Id = Guid.NewGuid(), Code = "SD", Name = "Série SD", IsActive = true };
            Handheld = new Terminal { Id = Guid.NewGuid(), Code = "SD-PDA", Name = "PDA SD", TerminalTypeId = TerminalType.HandheldId, LocationId = centre.Id, SeriesId = Series.Id, IsActive = true };
            // The print server has no location; its single TerminalPrinter, Zebra SD, is the
            // printer the settings test picks for labels and guides.
            PrintServer = new Terminal { Id = Guid.NewGuid(), Code = "SD-PS", Name = "Impressão SD", TerminalTypeId = TerminalType.PrintServerId, IsActive = true };
            Eggs = new Product { Id = Guid.NewGuid(), Name = "Ovos SD", Reference = "SD-E1", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.NoneId, IsActive = true };
            // Same product type as Eggs but with no allocations anywhere, so the product dialog
            // with its has-stock filter must leave it out.
            var noStock = new Product { Id = Guid.NewGuid(), Name = "Ovos SD 2", Reference = "SD-E2", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.NoneId, IsActive = true };
            // The packaging the stock allocations point at; its name is what the stock and
            // packaging dialogs must show.
            Box = new ProductPackaging { Id = Guid.NewGuid(), ProductId = Eggs.Id, UOMId = UOM.BaseUnitId, Name = "Caixa SD 12", Quantity = 12, GTIN = "", AltReference = "" };
            PackSpec = new PackSpec { Id = Guid.NewGuid(), Code = "SD-PS", Name = "Palete SD 80", IsActive = true };
            Customer = new Customer { Id = Guid.NewGuid(), Code = "SD-C1", Name = "Mercearia SD", VatNumber = "501234560", IsActive = true };
            OtherCustomer = new Customer { Id = Guid.NewGuid(), Code = "SD-C2", Name = "Padaria SD", VatNumber = "501234561", IsActive = true };
            // The butcher only has a finished order, SD-EC-4, so the customer search hides it
            // while its pending-orders filter is ticked.
            var butcher = new Customer { Id = Guid.NewGuid(), Code = "SD-C3", Name = "Talho SD", VatNumber = "501234562", IsActive = true };
            Address = new CustomerAddress { Id = Guid.NewGuid(), CustomerId = Customer.Id, Name = "Loja SD", Address = "Rua 1", City = "Leiria", PostalCode = "2400-001" };
            Supplier = new Supplier { Id = Guid.NewGuid(), Code = "SD-F1", Name = "Aviário SD", IsActive = true };
            OtherSupplier = new Supplier { Id = Guid.NewGuid(), Code = "SD-F2", Name = "Granja SD", IsActive = true };
            // Doc takes the type code from the barcode's characters 3 and 4, so SD-DF-1 is stored
            // with DF. This finished receipt carries all the seeded stock.
            var receipt = Doc(DocumentType.DFId, DocumentStatus.FinishedId, "SD-DF-1");
            var line = new DocumentLine { Id = Guid.NewGuid(), DocumentId = receipt.Id, LineNumber = 1, ProductId = Eggs.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 12, MainUOMQuantity = 12, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
            // Puts 12 units in Store and 7 in Other. The stock dialog filtered to Store must not
            // show 7 un. The product dialog with Store as its stock location shows 12 un and not
            // the 19 un that both places add up to.
            var stock = new DocumentLineAllocation { Id = Guid.NewGuid(), DocumentId = receipt.Id, DocumentLineId = line.Id, ProductId = Eggs.Id, ProductPackagingId = Box.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, UOMName = "Unidade", UOMAbbreviation = "un",
                Quantity = 12, MainUOMQuantity = 12, UOMToMainNumerator = 1, UOMToMainDenominator = 1, DestinationLocationId = Store.Id };
            var elsewhere = new DocumentLineAllocation { Id = Guid.NewGuid(), DocumentId = receipt.Id, DocumentLineId = line.Id, ProductId = Eggs.Id, ProductPackagingId = Box.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, UOMName = "Unidade", UOMAbbreviation = "un",
                Quantity = 7, MainUOMQuantity = 7, UOMToMainNumerator = 1, UOMToMainDenominator = 1, DestinationLocationId = Other.Id };
            // The grader exists only to own the stopped production run, which makes the Produções
            // card count one grader.
            var grader = new EggGrader { Id = Guid.NewGuid(), Code = "SD-G1", Name = "Classificadora SD", EggGraderTypeId = EggGraderType.MobaId, PackingCenterLocationId = centre.Id, NumTracks = 1, NumEggGraderLanes = 1, TrackGroupLaneMappingStr = "1" };
            ProductionRunStatus stopped;
            // The Stopped status row is read by code from the Server's database, and the context
            // is disposed before the seed is inserted.
            using (var db = ServerFixture.NewContext(server.DatabasePath)) stopped = db.ProductionRunStatuses.Single(s => s.Code == ProductionRunStatus.Stopped);
            // All rows go in through one call. SD-EC-1 is a confirmed order of Customer with
            // Address, SD-EC-2 an open one of Customer, SD-EC-3 confirmed for OtherCustomer,
            // SD-EC-4 finished for the butcher; SD-RF-1 to SD-RF-3 follow the same pattern for the
            // suppliers. The guides in three statuses and the open MS, EX and RM documents give
            // every home card at least one document.
            server.Seed(centre, Site, Store, Other, Series, Handheld, PrintServer, new TerminalPrinter { Id = Guid.NewGuid(), TerminalId = PrintServer.Id, Name = "Zebra SD" }, Eggs, noStock, Box, PackSpec, Customer, OtherCustomer, Address, Supplier, OtherSupplier, new SupplierProductType { Id = Guid.NewGuid(), SupplierId = Supplier.Id, ProductTypeId = ProductType.GradedEggId }, receipt, line, stock, elsewhere,
                Doc(DocumentType.ECId, DocumentStatus.ConfirmedId, "SD-EC-1", c: Customer, a: Address), Doc(DocumentType.ECId, DocumentStatus.OpenId, "SD-EC-2", c: Customer),
                Doc(DocumentType.ECId, DocumentStatus.ConfirmedId, "SD-EC-3", c: OtherCustomer), butcher, Doc(DocumentType.ECId, DocumentStatus.FinishedId, "SD-EC-4", c: butcher),
                Doc(DocumentType.RFId, DocumentStatus.ConfirmedId, "SD-RF-1", s: Supplier), Doc(DocumentType.RFId, DocumentStatus.OpenId, "SD-RF-2", s: Supplier),
                Doc(DocumentType.RFId, DocumentStatus.ConfirmedId, "SD-RF-3", s: OtherSupplier),
                grader, new ProductionRun { Id = Guid.NewGuid(), Date = DateTime.Today, EggGraderId = grader.Id, ProductionRunStatusId = stopped.Id, OriginLocationId = Store.Id, DestinationLocationId = Other.Id, PackingCenterLocationId = centre.Id },
                new OfflineShipment { Id = Guid.NewGuid(), Barcode = "SD-OE-1", OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open, Date = DateTime.Today, OriginLocationId = Store.Id, CustomerId = Customer.Id, DeliveryCustomerAddressId = Address.Id },
                Doc(DocumentType.GTId, DocumentStatus.OpenId, "SD-GT-1"), Doc(DocumentType.GTId, DocumentStatus.InTransitId, "SD-GT-2"), Doc(DocumentType.GTId, DocumentStatus.FinishedId, "SD-GT-3"),
                Doc(DocumentType.MSId, DocumentStatus.OpenId, "SD-MS-1"), Doc(DocumentType.EXId, DocumentStatus.OpenId, "SD-EX-1"), Doc(DocumentType.RMId, DocumentStatus.OpenId, "SD-RM-1"));
            // Set only after the inserts succeed, so if Seed throws, the next call tries again
            // instead of skipping.
            _seeded = server;
        }
    }

    /// <summary>
    /// A document as the Server stores it; barcodes are SD-{type code}-n.
    /// </summary>
    private static Document Doc(Guid type, Guid status, string barcode, Customer? c = null, CustomerAddress? a = null, Supplier? s = null) =>
        new() { Id = Guid.NewGuid(), DocumentTypeId = type, DocumentTypeCode = barcode[3..5], DocumentStatusId = status, SeriesId = Series.Id, Date = DateTime.Today, Barcode = barcode, CustomerId = c?.Id, DeliveryCustomerAddressId = a?.Id, SupplierId = s?.Id };

    /// <summary>
    /// Seeds, starts the app with the handheld stored as its terminal, and waits up to 20 seconds
    /// for the Movimentos Internos card. Every test therefore begins on a loaded home, and the
    /// caller owns the returned app.
    /// </summary>
    private (TerminalApp App, IRenderedComponent<IComponent> Page) Open()
    {
        Seed();
        var app = new TerminalApp(server);
        var page = app.Start(Handheld.Id!.Value);
        TerminalApp.Until(page, m => m.Contains("Movimentos Internos"));
        return (app, page);
    }

    /// <summary>
    /// Each card is compared with a count taken from the Server's database at run time, so the test
    /// still holds when other tests in the collection add documents. The last assertion only shows
    /// that the seed reached every card.
    /// </summary>
    [Fact]
    public async Task TheHomeCountsWhatTheServerHoldsPerCard()
    {
        var (app, page) = Open();
        await using var _ = app;
        using var db = ServerFixture.NewContext(server.DatabasePath);
        // Counts only rows that are not soft-deleted, matching one document type and one status.
        int Docs(Guid type, Guid status) => db.Documents.Count(d => !d.IsDeleted && d.DocumentTypeId == type && d.DocumentStatusId == status);

        // Keyed by the card's Name, so two cards with the same name would make ToDictionary throw.
        var counts = page.FindComponents<OperationCardComponent>().ToDictionary(c => c.Instance.Name, c => c.Instance.Count);

        // The transport receipts card counts guides in transit, while the guides card below counts
        // open ones. The seed's SD-GT-2 and SD-GT-1 feed them.
        Assert.Equal(Docs(DocumentType.GTId, DocumentStatus.InTransitId), counts["Recebimentos de Transporte"]);
        Assert.Equal(Docs(DocumentType.GTId, DocumentStatus.OpenId), counts["Guias de Transporte"]);
        Assert.Equal(Docs(DocumentType.RMId, DocumentStatus.OpenId), counts["Recepções de Mercadoria"]);
        Assert.Equal(Docs(DocumentType.MSId, DocumentStatus.OpenId), counts["Movimentos Internos"]);
        Assert.Equal(Docs(DocumentType.EXId, DocumentStatus.OpenId), counts["Expedições"]);
        Assert.Equal(db.OfflineShipments.Count(o => !o.IsDeleted && o.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Open), counts["Expedições Offline"]);
        // Counts distinct graders that have a run not yet finished, so two such runs on one grader
        // count once. The seeded stopped run supplies one.
        Assert.Equal(db.ProductionRuns.Where(r => !r.IsDeleted && r.ProductionRunStatus!.Code != ProductionRunStatus.Finished).Select(r => r.EggGraderId).Distinct().Count(), counts["Produções"]);
        Assert.All(counts.Values, count => Assert.True(count > 0));
    }

    /// <summary>
    /// Changes the location, the pallet label printer and the guide printer in one dialog, then
    /// reads each back from a fresh service call and finally from the layout's current terminal.
    /// </summary>
    [Fact]
    public async Task TheSettingsGearOpensTheTerminalsSettingsAndSavesItsLocationAndPrinters()
    {
        var (app, page) = Open();
        await using var _ = app;

        // The settings button has no text, so it is found by the gear icon class in its HTML.
        page.FindAll("button").First(b => b.InnerHtml.Contains("fa-gear")).Click();
        TerminalApp.Until(page, m => m.Contains("Local Atual"));
        var settings = page.FindComponent<TerminalSettingsDialog>();
        var select = settings.FindComponent<MudSelect<Location>>();
        // Precondition: the dialog opens on the handheld's seeded location, the centre.
        Assert.Equal("SD-CE", select.Instance.Value?.Code);
        // ValueChanged is invoked inside the renderer's dispatcher, as picking an item in the open
        // menu would.
        await page.InvokeAsync(() => select.Instance.ValueChanged.InvokeAsync(Site));
        // From the printers the select groups by terminal, takes the print server's only printer.
        // Single throws if it has none or several.
        TerminalPrinter Zebra(IRenderedComponent<TerminalPrinterSelect> s) => s.Instance.PrintersByTerminal.Single(t => t.Key.Id == PrintServer.Id).Value.Single();
        settings.FindAll(".mud-tab").First(t => t.TextContent.Contains("Impressão Etiquetas")).Click();
        // The label tab's first printer select is the pallet label printer, which the later
        // assertion reads as PalletLabelPrinter.
        var pallet = settings.WaitForComponents<TerminalPrinterSelect>().First();
        await page.InvokeAsync(() => pallet.Instance.ValueChanged.InvokeAsync(Zebra(pallet)));
        settings.FindAll(".mud-tab").First(t => t.TextContent.Contains("Impressão Documentos")).Click();
        var rules = settings.Instance.TerminalModel!.TerminalDocumentTemplateRules.ToList();
        // Waits until there is a printer select for each of the model's template rules, then takes
        // the one at the GT rule's position. This relies on the selects rendering in the model's
        // rule order.
        var guide = settings.WaitForComponents<TerminalPrinterSelect>(rules.Count).ElementAt(rules.FindIndex(r => r.DocumentTypeId == DocumentType.GTId));
        await page.InvokeAsync(() => guide.Instance.ValueChanged.InvokeAsync(Zebra(guide)));
        page.FindAll("button").First(b => b.TextContent.Trim() == "Gravar").Click();

        // Waits for the save confirmation before reading back, so the read does not run ahead of
        // the write.
        TerminalApp.Until(page, m => m.Contains("Registo Atualizado"));
        // The template rules are named as an include so they come back loaded on the saved
        // terminal.
        var saved = (await app.Get<ITerminalService>().FindByIdAsync(Handheld.Id!.Value, ["TerminalDocumentTemplateRules"]))!;
        Assert.Equal((Site.Id, PrintServer.Id, "Zebra SD"), (saved.LocationId, saved.PalletLabelPrinterTerminalId, saved.PalletLabelPrinter));
        var rule = saved.TerminalDocumentTemplateRules!.Single(r => r.DocumentTypeId == DocumentType.GTId);
        Assert.Equal((PrintServer.Id, "Zebra SD"), (rule.PrinterTerminalId, rule.Printer));
        // The layout's current terminal takes on the saved location on its own schedule, hence the
        // wait of up to 10 seconds.
        page.WaitForAssertion(() => Assert.Equal(Site.Id, page.FindComponent<Layout.MainLayout>().Instance.CurrentTerminal.LocationId), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task WhenTheHubConnectsAgainTheDisconnectedOverlayGoes()
    {
        var (app, page) = Open();
        await using var _ = app;
        var client = app.Get<IApiClient>();
        // DisconnectAsync raises Disconnected itself and again from the hub's Closed event on the thread pool.
        var raised = 0;
        // Interlocked because the two raises arrive on different threads; the handler returns an
        // already completed task, so it adds no delay.
        client.Disconnected += () => Task.FromResult(Interlocked.Increment(ref raised));

        await page.InvokeAsync(client.DisconnectAsync);
        TerminalApp.Until(page, m => m.Contains("Sem ligação"));
        // Waits up to 10 seconds for both raises, so the reconnect below comes after the one from
        // the Closed event and cannot be followed by a late overlay.
        Assert.True(SpinWait.SpinUntil(() => raised == 2, 10000));
        await page.InvokeAsync(() => client.ConnectAsync());

        TerminalApp.Until(page, m => !m.Contains("Sem ligação"));
    }

    /// <summary>
    /// Both public layout methods the browser listener calls must hand the text to the open page in
    /// the same way.
    /// </summary>
    [Theory]
    [InlineData("OnGlobalEnter")]
    [InlineData("OnGlobalPaste")]
    public async Task WhatTheBrowserListenerReadsReachesThePageThroughTheLayout(string method)
    {
        var (app, page) = Open();
        await using var _ = app;
        await page.InvokeAsync(() => app.Get<NavigationManager>().NavigateTo("/scan-terminal/Documents/MS"));
        TerminalApp.Until(page, m => m.Contains("Movimento Interno"));
        // Loose JS interop records the init call, and its first argument is the layout's
        // DotNetObjectReference. Single requires that the layout called init exactly once.
        var layout = Assert.IsType<DotNetObjectReference<Layout.MainLayout>>(app.JSInterop.Invocations["globalKeyListener.init"].Single().Arguments[0]).Value;

        // Calls the named method by reflection with the barcode as its one argument, the way the
        // browser listener would.
        await page.InvokeAsync(() => typeof(Layout.MainLayout).GetMethod(method)!.Invoke(layout, ["SD-MS-1"]));

        // The internal movement page opens the document whose barcode it received, so the address
        // ends in that barcode.
        page.WaitForAssertion(() => Assert.EndsWith("/Documents/MS/SD-MS-1", app.Get<NavigationManager>().Uri), TimeSpan.FromSeconds(20));
    }

    /// <summary>
    /// Each row gives the dialog key, a text that must appear, and texts that must not appear. The
    /// supplier row relies on only Supplier having the graded egg product type, so Granja SD is
    /// filtered out.
    /// </summary>
    [Theory]
    [InlineData("stock", "Caixa SD 12", "7 un")]
    [InlineData("product", "12 un", "Ovos SD 2", "19 un")]
    [InlineData("RF", "SD-RF-2")]
    [InlineData("supplier", "Aviário SD", "Granja SD")]
    [InlineData("packspec", "Palete SD 80")]
    [InlineData("packaging", "Caixa SD 12")]
    [InlineData("quality", "Parametro 5")]
    [InlineData("movement", "Armazém SD 2")]
    [InlineData("quantity", "Quantidade", "Cancelar")]
    public async Task EachSearchDialogListsWhatTheServerHolds(string dialog, string shows, params string[] hides)
    {
        var (app, page) = Open();
        await using var _ = app;
        var dialogs = app.Get<IDialogService>();
        // Loaded through the client's own service, with its packagings, for the packaging and
        // movement dialogs.
        var product = await app.Get<IProductService>().FindByIdAsync(Eggs.Id!.Value, ["ProductPackagings"]);

        // The switch runs inside the renderer's dispatcher, and its default arm is the movement
        // dialog, so any unlisted key opens that one.
        await page.InvokeAsync(async () => await (dialog switch
        {
            "stock" => dialogs.ShowAsync<StockLevelSearchDialog>(null, new DialogParameters<StockLevelSearchDialog> { { x => x.InventoryFilter, new InventoryFilter { ProductIds = [Eggs.Id!.Value], LocationIds = [Store.Id!.Value] } } }),
            "product" => dialogs.ShowAsync<ProductSearchDialog>(null, new DialogParameters<ProductSearchDialog> { { x => x.ProductFilter, new ProductFilter { ProductTypeIds = [ProductType.GradedEggId] } }, { x => x.ShowHasStockFilter, true }, { x => x.StockLocation, Store } }),
            "RF" => dialogs.ShowAsync<DocumentRFSearchDialog>(null, new DialogParameters()),
            "supplier" => dialogs.ShowAsync<SupplierSearchDialog>(null, new DialogParameters<SupplierSearchDialog> { { x => x.SupplierFilter, new SupplierFilter { ProductTypeIds = [ProductType.GradedEggId] } } }),
            "packspec" => dialogs.ShowAsync<SelectPackSpecDialog>(null, new DialogParameters<SelectPackSpecDialog> { { x => x.PackSpecs, await app.Get<IPackSpecService>().GetAllAsync() } }),
            "packaging" => dialogs.ShowAsync<SelectProductPackagingDialog>(null, new DialogParameters<SelectProductPackagingDialog> { { x => x.ProductPackagings, product!.ProductPackagings! } }),
            "quality" => dialogs.ShowAsync<QualityControlDialog>(null, new DialogParameters<QualityControlDialog> { { x => x.DummyQualityControlModel, new DummyQualityControlModel() } }),
            "quantity" => dialogs.ShowAsync<QuantityDialog>(null, new DialogParameters<QuantityDialog> { { x => x.Quantity, 30m } }),
            _ => dialogs.ShowAsync<ProductionMovementDialog>(null, new DialogParameters<ProductionMovementDialog> { { x => x.Product, product! }, { x => x.OriginLocation, Store }, { x => x.DestinationLocation, Other }, { x => x.Cancelable, true } }),
        }));

        // The hidden texts are checked once, after the shown text has appeared, so they are judged
        // on a list that has already loaded.
        TerminalApp.Until(page, m => m.Contains(shows));
        Assert.All(hides, hidden => Assert.DoesNotContain(hidden, page.Markup));
    }

    /// <summary>
    /// Only the given partner is passed, so of the seeded orders only its confirmed one may be
    /// listed. Its open order and the other partner's confirmed order are among the hidden
    /// barcodes.
    /// </summary>
    [Theory]
    [InlineData("EC", "SD-EC-1", "Mercearia SD", "SD-EC-2", "SD-EC-3")]
    [InlineData("RM", "SD-RF-1", "Aviário SD", "SD-RF-2", "SD-RF-3")]
    public async Task OnlyThePartnersConfirmedOrdersAreListedAndThePickedOneIsReturnedWithItsPartner(string dialog, string barcode, string partner, params string[] hides)
    {
        var (app, page) = Open();
        await using var _ = app;
        var dialogs = app.Get<IDialogService>();
        var reference = await page.InvokeAsync(() => dialog == "EC"
            ? dialogs.ShowAsync<DocumentECSearchDialog>(null, new DialogParameters<DocumentECSearchDialog> { { x => x.Customer, Customer } })
            : dialogs.ShowAsync<DocumentRMSearchDialog>(null, new DialogParameters<DocumentRMSearchDialog> { { x => x.Supplier, Supplier } }));

        // The row click is retried for up to 20 seconds until the partner's order has loaded.
        page.WaitForAssertion(() => page.FindAll("tr").First(r => r.TextContent.Contains(barcode)).Click(), TimeSpan.FromSeconds(20));
        Assert.All(hides, hidden => Assert.DoesNotContain(hidden, page.Markup));
        // Confirmar is clicked only once it has no disabled attribute, which the dialog removes
        // after a row is picked.
        page.WaitForAssertion(() => page.FindAll("button").First(b => b.TextContent.Trim() == "Confirmar" && !b.HasAttribute("disabled")).Click(), TimeSpan.FromSeconds(10));

        // The dialog's result Data must be the picked Document, with its customer or supplier
        // loaded so the partner's name can be read.
        var picked = Assert.IsType<Document>((await reference.Result.WaitAsync(TimeSpan.FromSeconds(10)))!.Data);
        Assert.Equal((barcode, partner), (picked.Barcode, dialog == "EC" ? picked.Customer!.Name : picked.Supplier!.Name));
    }

    /// <summary>
    /// No partner is passed, so both partners' confirmed orders are listed at first; typing part of
    /// the other partner's name must keep its order and drop the first partner's.
    /// </summary>
    [Theory]
    [InlineData("EC", "Padaria", "SD-EC-3", "SD-EC-1")]
    [InlineData("RM", "Granja", "SD-RF-3", "SD-RF-1")]
    public async Task ATermTypedInTheOrderSearchNarrowsTheList(string dialog, string term, string shows, string hides)
    {
        var (app, page) = Open();
        await using var _ = app;
        var dialogs = app.Get<IDialogService>();
        await page.InvokeAsync(() => dialog == "EC" ? dialogs.ShowAsync<DocumentECSearchDialog>(null, new DialogParameters()) : dialogs.ShowAsync<DocumentRMSearchDialog>(null, new DialogParameters()));
        TerminalApp.Until(page, m => m.Contains(shows) && m.Contains(hides));

        // The search box is the text field inside the orders table.
        var field = page.FindComponent<MudTable<Shared.Common.Models.DocumentModel>>().FindComponent<MudTextField<string>>();
        await page.InvokeAsync(() => field.Instance.ValueChanged.InvokeAsync(term));

        TerminalApp.Until(page, m => m.Contains(shows) && !m.Contains(hides));
    }

    /// <summary>
    /// With the pending-orders filter ticked, Mercearia SD and Padaria SD show through their
    /// confirmed orders, and Talho SD, whose only order is finished, stays hidden until the box is
    /// cleared.
    /// </summary>
    [Fact]
    public async Task TheCustomerSearchOfANewShipmentListsOnlyCustomersWithPendingOrdersUntilUnticked()
    {
        var (app, page) = Open();
        await using var _ = app;
        await page.InvokeAsync(() => app.Get<IDialogService>().ShowAsync<CustomerSearchDialog>(null,
            new DialogParameters<CustomerSearchDialog> { { x => x.Includes, new[] { "CustomerAddresses" } }, { x => x.ShowHasPendingOrdersFilter, true } }));

        TerminalApp.Until(page, m => m.Contains("Mercearia SD") && m.Contains("Padaria SD"));
        Assert.DoesNotContain("Talho SD", page.Markup);
        var pending = page.FindComponent<CustomerSearchDialog>().FindComponent<MudCheckBox<bool>>();
        await page.InvokeAsync(() => pending.Instance.ValueChanged.InvokeAsync(false));
        TerminalApp.Until(page, m => m.Contains("Talho SD"));
    }

    /// <summary>
    /// The dialog is given production system code 2. 2PT1234 is accepted, while 3PT1234 and 2P are
    /// both rejected.
    /// </summary>
    [Theory]
    [InlineData("2PT1234", true)]
    [InlineData("3PT1234", false)]
    [InlineData("2P", false)]
    public async Task AProducerCodeIsTakenOnlyWhenValidAndOfTheChosenSystem(string code, bool taken)
    {
        var (app, page) = Open();
        await using var _ = app;
        var reference = await page.InvokeAsync(() => app.Get<IDialogService>().ShowAsync<NewEggProducerCodeDialog>(null,
            new DialogParameters<NewEggProducerCodeDialog> { { x => x.EggProductionSystem, new EggProductionSystem { Code = 2 } } }));
        var field = page.FindComponent<NewEggProducerCodeDialog>().FindComponent<MudTextField<string>>();

        await page.InvokeAsync(() => field.Instance.ValueChanged.InvokeAsync(code));
        page.FindAll("button").First(b => b.TextContent.Trim() == "Confirmar").Click();

        // An accepted code is returned as the dialog's Data. A rejected one shows the error and
        // leaves the dialog open with its result still pending.
        if (taken) Assert.Equal(code, (await reference.Result.WaitAsync(TimeSpan.FromSeconds(10)))!.Data);
        else TerminalApp.Until(page, m => m.Contains("Cod. Produtor inválido") && !reference.Result.IsCompleted);
    }
}
