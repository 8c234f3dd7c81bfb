/*
 * Tests the scanning terminal's production-run and offline-shipment screens end to end. Each test
 * renders the terminal app as the RO-PDA handheld against the shared server fixture, drives it
 * with scans, clicks and navigation, then checks the results through a separate API hub client.
 * Seed puts one shared set of master data into the fixture's database once per fixture. The
 * helpers below build a new pallet, run or shipment for each test on top of that data, so tests do
 * not depend on each other's documents. One test blanks the company GS1 prefix and restores it in
 * a finally block, because every test shares the company row.
 */
using System.Collections;
using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Server.Client.Dialogs;
using Server.Client.Services;
using Server.Tests;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Util;

namespace Server.Client.Tests;

/// <summary>
/// Production runs and offline shipments on the scanning terminal: its own pages and dialogs with their
/// real Api* services, against the Server started by the fixture.
/// </summary>
[Collection("server")]
public class RunAndOfflineJobTests(ServerFixture server)
{
    /// <summary>
    /// Guards Seed across test instances. The seeding state is static, so the lock keeps concurrent
    /// callers from inserting the same master data twice.
    /// </summary>
    private static readonly object SeedLock = new();
    /// <summary>
    /// The fixture seeded last. Seed compares it by reference, so a different ServerFixture is
    /// seeded again, while repeated calls against the same one return early.
    /// </summary>
    private static ServerFixture? _seeded;
    /// <summary>
    /// Entities created by Seed and read by the tests and helpers. They are reassigned on each
    /// seeding, so they only hold values after Seed has run.
    /// </summary>
    private static Terminal Handheld = null!, PrintServer = null!;
    private static Customer Customer = null!;
    private static CustomerAddress Address = null!;
    private static Series Series = null!;
    private static Location Store = null!, Line = null!;
    private static EggGrader Grader = null!;
    private static Product Box = null!, Tray = null!, Eggs = null!;
    private static BOM Bom = null!;

    /// <summary>
    /// A packing centre with a store and a line feeding grader RO-G1 (its production terminal holds the series),
    /// eggs packed in a box that the grader's runs need (one per egg), a customer, and a handheld that prints
    /// shipments and SSCC labels on print server RO-PS; the company gets a GS1 prefix if it has none.
    /// </summary>
    private void Seed()
    {
        lock (SeedLock)
        {
            // Every entity below gets a new Guid, so running the block twice against one fixture
            // would insert a second set with the same codes.
            if (_seeded == server) return;
            // Store and Line both hang under this centre through ParentId. Only Store can hold
            // finished products, and pallets and shipments start there.
            var centre = new Location { Id = Guid.NewGuid(), Code = "RO-CE", Name = "Centro RO", TypeId = LocationType.WarehouseId, IsActive = true };
            Store = new Location { Id = Guid.NewGuid(), Code = "RO-A1", Name = "Armazém RO", ParentId = centre.Id, TypeId = LocationType.WarehouseId, IsActive = true, CanStoreFinishedProducts = true };
            Line = new Location { Id = Guid.NewGuid(), Code = "RO-L1", Name = "Linha RO", ParentId = centre.Id, TypeId = LocationType.WarehouseId, IsActive = true };
            Series = new Series { Id = Guid.NewGuid(), Code = "RO", Name = "Série RO", IsActive = true };
            Grader = new EggGrader { Id = Guid.NewGuid(), Code = "RO-G1", Name = "Classificadora RO", EggGraderTypeId = EggGraderType.MobaId, PackingCenterLocationId = centre.Id, NumTracks = 1, NumEggGraderLanes = 1, TrackGroupLaneMappingStr = "1" };
            var template = new TerminalTemplate { Id = Guid.NewGuid(), Name = "Produção RO" };
            // The production terminal links the series to grader RO-G1. Its template is given the
            // production screen by the TerminalTemplateScreen seeded below.
            var production = new Terminal { Id = Guid.NewGuid(), Code = "RO-T1", Name = "Terminal RO", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = template.Id, SeriesId = Series.Id, EggGraderId = Grader.Id, IsActive = true };
            PrintServer = new Terminal { Id = Guid.NewGuid(), Code = "RO-PS", Name = "Impressão RO", TerminalTypeId = TerminalType.PrintServerId, IsActive = true };
            // Every page is opened as this handheld. Its ExpPallet fields are the printer and
            // report the SSCC test expects in the label print job.
            Handheld = new Terminal { Id = Guid.NewGuid(), Code = "RO-PDA", Name = "PDA RO", TerminalTypeId = TerminalType.HandheldId, LocationId = centre.Id, SeriesId = Series.Id, IsActive = true,
                ExpPalletLabelPrinterTerminalId = PrintServer.Id, ExpPalletLabelPrinter = "Zebra EX", ExpPalletLabelReport = "etiqueta-sscc" };
            // This rule applies to EX documents on the handheld. The finished-shipment print is
            // expected with exactly this printer, report and copy count.
            var rule = new TerminalDocumentTemplateRule { TerminalId = Handheld.Id, DocumentTypeId = DocumentType.EXId, PrinterTerminalId = PrintServer.Id, Printer = "Laser EX", Report = "expedicao", NumCopies = 1 };
            Customer = new Customer { Id = Guid.NewGuid(), Code = "RO-C1", Name = "Aviário do Monte", VatNumber = "509876543", IsActive = true };
            Address = new CustomerAddress { Id = Guid.NewGuid(), CustomerId = Customer.Id, Name = "Armazém Norte", Address = "Rua 2", City = "Porto", PostalCode = "4000-001" };
            Box = new Product { Id = Guid.NewGuid(), Name = "Caixa RO", Reference = "RO-CX", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.NoneId, IsActive = true };
            Tray = new Product { Id = Guid.NewGuid(), Name = "Tabuleiro RO", Reference = "RO-TB", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.NoneId, IsActive = true };
            // Eggs are lot-tracked while Box and Tray are not, which separates the lot tests from
            // the untracked-allocation test.
            Eggs = new Product { Id = Guid.NewGuid(), Name = "Ovos RO", Reference = "RO-E1", AltReference = "", Barcode = "5601234000109", GTIN = "", UOMId = UOM.BaseUnitId, DefaultSalesUOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true };
            // The GS1 scan test carries this GTIN, and its Quantity of 1 matches the single unit
            // that test expects to be picked.
            var dozen = new ProductPackaging { Id = Guid.NewGuid(), ProductId = Eggs.Id, UOMId = UOM.BaseUnitId, Name = "Caixa 12", Quantity = 1, GTIN = "05601234000122", AltReference = "" };
            // With BaseQuantity 1 and one box per line, a run planning 10 eggs needs 10 boxes,
            // shown as "0/10" before any is consumed.
            Bom = new BOM { Id = Guid.NewGuid(), Name = "Ovos RO", ProductId = Eggs.Id!.Value, BaseQuantity = 1, IsActive = true, JalmeRelPackagingTemplateCode = "",
                Lines = [new BOMLine { LineNumber = 1, ProductId = Box.Id, ProductQuantity = 1, UOMId = UOM.BaseUnitId }] };
            // The prefix is set only when empty, so an existing one is kept. SSCC packing stops
            // without it, as the test that clears it shows.
            using (var db = ServerFixture.NewContext(server.DatabasePath))
            {
                var company = db.Set<Company>().First();
                if (string.IsNullOrEmpty(company.GS1Prefix)) company.GS1Prefix = "5601234";
                db.SaveChanges();
            }
            server.Seed(centre, Store, Line, Series, Grader, template, new TerminalTemplateScreen { TerminalTemplateId = template.Id, TerminalScreenId = TerminalScreen.ProductionId },
                production, PrintServer, Handheld, rule, Customer, Address, Box, Tray, Eggs, dozen, Bom);
            // This is assigned only after seeding succeeds, so a seeding that throws is retried on
            // the next call.
            _seeded = server;
        }
    }

    /// <summary>
    /// Seeds, then renders a fresh terminal app started as the handheld. The caller owns the app
    /// and disposes it.
    /// </summary>
    private (TerminalApp App, IRenderedComponent<IComponent> Page) Open()
    {
        Seed();
        var app = new TerminalApp(server);
        return (app, app.Start(Handheld.Id!.Value));
    }

    /// <summary>
    /// A pallet in the store holding the given products, of the lot if any (a finished initial-stock document puts them there).
    /// </summary>
    private async Task<(Guid Id, string Code)> PalletAsync(Shared.Interfaces.IApiHub hub, Guid? lotId, params (Product Product, decimal Quantity)[] contents)
    {
        // The handling-unit type is fixed. The identifier is "RO-P" plus the first 8 hex digits of
        // a new Guid, so each pallet gets its own scannable code.
        var pallet = new HandlingUnit { Id = Guid.NewGuid(), HandlingUnitTypeId = new Guid("6A4C1E8B-2D5F-4E37-8B90-1F3A5C7E9D01"), HandlingUnitIdentifier = "RO-P" + Guid.NewGuid().ToString("N")[..8], HandlingUnitIdentifierScheme = HandlingUnitIdentifierScheme.Lpn, Date = DateTime.Today };
        server.Seed(pallet);
        // Builds one line per product, numbered from 1. Each line has a single allocation into
        // Store on this pallet, with the given lot, and 1:1 unit ratios so Quantity equals
        // MainUOMQuantity.
        var lines = contents.Select((c, i) => new DocumentLine { LineNumber = i + 1, ProductId = c.Product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = c.Quantity, MainUOMQuantity = c.Quantity, UOMToMainNumerator = 1, UOMToMainDenominator = 1,
            DocumentLineAllocations = [new DocumentLineAllocation { ProductId = c.Product.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = c.Quantity, MainUOMQuantity = c.Quantity, UOMToMainNumerator = 1, UOMToMainDenominator = 1,
                DestinationLocationId = Store.Id, DestinationHandlingUnitId = pallet.Id, LotId = lotId, UOMName = "Unidade", UOMAbbreviation = "un" }] }).ToList();
        // With no contents no document is saved, which leaves a pallet with no stock for the
        // 0-product refusal case. Otherwise a finished SI document dated yesterday puts the stock
        // on it.
        if (lines.Count > 0) await hub.Document_SaveDocumentAsync(new Document { DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, SeriesId = Series.Id, Date = DateTime.Today.AddDays(-1), DocumentLines = lines });
        return (pallet.Id!.Value, pallet.HandlingUnitIdentifier);
    }

    /// <summary>
    /// A run in progress on RO-G1, fed from the line, that packs 10 eggs (one box each) and opened on the handheld.
    /// </summary>
    private async Task<(TerminalApp App, IRenderedComponent<IComponent> Page)> OpenRunAsync(Shared.Interfaces.IApiHub hub)
    {
        // The run takes from and delivers to the same line, and its in-progress status is looked
        // up by code.
        var line = await hub.Location_FindByIdAsync(Line.Id!.Value);
        var runId = await hub.ProductionRun_SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, EggGrader = await hub.EggGrader_FindByIdAsync(Grader.Id!.Value),
            PackingCenterLocation = await hub.Location_FindByIdAsync(Grader.PackingCenterLocationId!.Value), OriginLocation = line, DestinationLocation = line,
            ProductionRunStatus = (await hub.ProductionRunStatus_GetAllAsync()).First(s => s.Code == ProductionRunStatus.InProgress),
        });
        // Plans 10 eggs with the BOM in draft state, with no lanes and a best-before 27 days
        // ahead.
        await hub.ProductionRun_AddProductAsync(runId, new ProductionRunProduct
        {
            Product = await hub.Product_FindByIdAsync(Eggs.Id!.Value), BOM = await hub.BOM_FindByIdAsync(Bom.Id!.Value),
            ProductionState = (await hub.ProductionState_GetAllAsync()).Single(s => s.Id == ProductionState.DraftId),
            LanesStr = "", PlannedQuantity = 10, BestBeforeDate = DateTime.Today.AddDays(27),
        });
        var (app, page) = Open();
        app.GoTo(page, "ProductionRuns", "Classificadora RO");
        // Takes the first link whose href ends with the run's Guid. Null hrefs fail the
        // comparison, and First throws if the run is not listed.
        var link = page.FindAll("a").Select(a => a.GetAttribute("href")).First(h => h?.EndsWith(runId.ToString()) == true);
        // Navigation goes through the renderer's dispatcher, because NavigationManager changes
        // component state.
        await page.InvokeAsync(() => app.Get<NavigationManager>().NavigateTo(link!));
        // The prompt to read a pallet code shows that the run page is ready for scans.
        TerminalApp.Until(page, m => m.Contains("Leia Código do Volume"));
        return (app, page);
    }

    [Fact]
    public async Task APalletScannedInARunFeedsItsLineAndScannedAgainGoesBackToTheStore()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        var pallet = await PalletAsync(client.Hub, null, (Box, 6));
        var (app, page) = await OpenRunAsync(client.Hub);
        await using var _ = app;
        // No box of the 10 the BOM needs has been fed yet.
        TerminalApp.Until(page, m => m.Contains("Caixa RO") && m.Contains("0/10"));

        // The first scan feeds all 6 boxes on the pallet into the run, so the count becomes 6/10.
        await app.Scan(page, pallet.Code);
        TerminalApp.Until(page, m => m.Contains("6/10"));

        // A second scan of the same pallet opens ProductionMovementDialog. The Confirmar click is
        // retried until the dialog renders, and confirming returns the count to 0/10.
        await app.Scan(page, pallet.Code);
        page.WaitForAssertion(() => page.FindComponent<ProductionMovementDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));
        TerminalApp.Until(page, m => m.Contains("0/10"));
        // The pallet has exactly one stock level again, back at Store with its 6 boxes.
        var back = Assert.Single(await client.Hub.Inventory_GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = pallet.Id }));
        Assert.Equal((Store.Id, 6m), (back.Location.Id, back.Quantity));
        await client.DisconnectAsync();
    }

    [Theory]
    [InlineData(0, "Nenhum stock disponível neste volume ")]
    [InlineData(2, "Mais de um stock disponível neste volume: ")]
    public async Task AnEmptyOrMixedPalletIsRefusedAndStaysInTheStore(int products, string refusal)
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        // The range slices the two-item array: 0 gives an empty pallet, and 2 gives Box and Tray
        // mixed on one pallet.
        var pallet = await PalletAsync(client.Hub, null, new[] { (Box, 6m), (Tray, 4m) }[..products]);
        var (app, page) = await OpenRunAsync(client.Hub);
        await using var _ = app;

        await app.Scan(page, pallet.Code);

        // The refusal text is followed directly by the pallet code, so each case's text ends with
        // the separator that comes before the code.
        TerminalApp.Until(page, m => m.Contains(refusal + pallet.Code));
        // Every stock level of the pallet is still at Store, so nothing was moved into the line.
        Assert.All(await client.Hub.Inventory_GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = pallet.Id }), l => Assert.Equal(Store.Id, l.Location.Id));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task PagesOpenedAgainAndLeftLeaveNoChangeHandlersBehind()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        var (app, page) = await OpenRunAsync(client.Hub);
        await using var _ = app;
        // Keeps the run page's URI so the tour below can come back to it.
        var run = app.Get<NavigationManager>().Uri;
        // Reads EntityEventStore's private _registrations field by reflection. It is cast to the
        // non-generic ICollection only to count its entries.
        var registrations = typeof(EntityEventStore).GetField("_registrations", BindingFlags.NonPublic | BindingFlags.Instance)!;
        int Handlers() => ((ICollection)registrations.GetValue(app.Get<IEntityEventStore>())!).Count;
        async Task VisitAsync(string route, string shows)
        {
            await page.InvokeAsync(() => app.Get<NavigationManager>().NavigateTo(route));
            TerminalApp.Until(page, m => m.Contains(shows));
        }

        await VisitAsync("/scan-terminal", "Movimentos Internos");
        // The baseline is taken on the home page, so the home page's own registrations count in
        // both readings.
        var atHome = Handlers();
        // The tour opens the run list, the run, GT documents and offline shipments, then returns
        // home. A page that leaves a registration behind raises the final count.
        await VisitAsync("/scan-terminal/ProductionRuns", "Leia Codigo Barras da Produção");
        await VisitAsync(run, "Leia Código do Volume");
        await VisitAsync("/scan-terminal/Documents/GT", "Leia Codigo Barras do Documento");
        await VisitAsync("/scan-terminal/offline-shipments", "Expedições Offline");
        await VisitAsync("/scan-terminal", "Movimentos Internos");

        Assert.Equal(atHome, Handlers());
        await client.DisconnectAsync();
    }

    /// <summary>
    /// An open shipment of 30 eggs from the store (of the ordered, if any); with a lot, the 30 are already picked from it.
    /// </summary>
    private async Task<string> OpenShipmentAsync(Shared.Client.Network.ApiClient client, string? lot = null, decimal ordered = 0)
    {
        // Asks for 30 eggs at 1:1 unit ratios. The ordered quantity defaults to 0, so only a
        // non-zero order can leave the shipment short.
        var line = new OfflineShipmentLine { LineNumber = 1, OrderedQuantity = ordered, ProductId = Eggs.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 30, MainUOMQuantity = 30, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        // With a lot, a single allocation already holds all 30 eggs with that lot code and a
        // best-before 28 days ahead.
        if (lot != null) line.OfflineShipmentLineAllocations = [new OfflineShipmentLineAllocation { ProductId = Eggs.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 30, MainUOMQuantity = 30, UOMToMainNumerator = 1, UOMToMainDenominator = 1, LotCode = lot, BestBeforeDate = DateTime.Today.AddDays(28) }];
        var id = await client.Hub.OfflineShipment_SaveAsync(new OfflineShipment { OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open, Date = DateTime.Today, OriginLocationId = Store.Id, CustomerId = Customer.Id, DeliveryCustomerAddressId = Address.Id, OfflineShipmentLines = [line] });
        // The server generates the barcode, which is read back by id with no includes.
        return (await client.Hub.OfflineShipment_FindByIdAsync(id, []))!.Barcode;
    }

    private static async Task ChooseAsync(IRenderedComponent<IComponent> page, string item)
    {
        // Opens every menu on the page first, so the menu items are rendered before the click
        // searches them.
        foreach (var menu in page.FindComponents<MudMenu>()) await page.InvokeAsync(() => menu.Instance.OpenMenuAsync(EventArgs.Empty));
        Click(page, ".mud-menu-item", i => i.TextContent.Contains(item));
    }

    /// <summary>
    /// Matches the trimmed button text exactly, so a label such as "Sim" does not also match longer
    /// texts that contain it.
    /// </summary>
    private static void Click(IRenderedComponent<IComponent> page, string text) => Click(page, "button", b => b.TextContent.Trim() == text);

    /// <summary>
    /// Retries the lookup and click for up to 20 seconds. Last throws until a match exists, which
    /// makes WaitForAssertion try again, and it picks the last matching element in markup order.
    /// </summary>
    private static void Click(IRenderedComponent<IComponent> page, string selector, Func<AngleSharp.Dom.IElement, bool> which)
        => page.WaitForAssertion(() => page.FindAll(selector).Last(which).Click(), TimeSpan.FromSeconds(20));

    [Fact]
    public async Task AnOfflineShipmentIsCreatedForACustomerAndOpensOnItsBarcode()
    {
        var (app, page) = Open();
        await using var _ = app;
        app.GoTo(page, "offline-shipments", "Em Aberto");

        // The floating action button opens the create dialog, which is expected to show the
        // store's name.
        Click(page, ".mud-fab", _ => true);
        TerminalApp.Until(page, m => m.Contains("Criar Expedição Offline") && m.Contains("Armazém RO"));
        // The first clickable div opens CustomerSearchDialog.
        page.WaitForAssertion(() => page.FindAll("div.cursor-pointer").First().Click(), TimeSpan.FromSeconds(20));
        var pendingOnly = page.FindComponent<CustomerSearchDialog>().FindComponent<MudCheckBox<bool>>();
        // Turns the dialog's bool checkbox off through its ValueChanged callback before the RO-C1
        // row is picked.
        await page.InvokeAsync(() => pendingOnly.Instance.ValueChanged.InvokeAsync(false));
        Click(page, "tr", r => r.TextContent.Contains("RO-C1"));
        page.FindComponent<CustomerSearchDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click();
        TerminalApp.Until(page, m => m.Contains("Aviário do Monte") && m.Contains("Armazém Norte"));
        Click(page, "Confirmar");

        // Confirming opens the saved shipment's page, whose URI ends with the shipment's barcode.
        TerminalApp.Until(page, m => m.Contains("Expedição Offline OE") && m.Contains("Gravar"));
        var (client, _) = await server.ConnectAsync();
        var saved = await client.Hub.OfflineShipment_FindByBarcodeAsync(app.Get<NavigationManager>().Uri.Split('/').Last());
        Assert.Equal((OfflineShipmentStatusCode.Open, Store.Id, Address.Id), (saved!.OfflineShipmentStatusCode, saved.OriginLocationId, saved.DeliveryCustomerAddressId));
        await client.DisconnectAsync();
    }

    [Theory]
    [InlineData("gs1", "RO-L7", "2026-12-31", 1)]
    [InlineData("pallet", "RO-L11", "2027-01-15", 12)]
    public async Task AScannedBoxOrPalletIsPickedIntoItsLineWithItsLot(string scanned, string lot, string bestBefore, int quantity)
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        var barcode = await OpenShipmentAsync(client);
        // A GS1 element string built from application identifiers: 01 with the packaging's GTIN,
        // 15 with a YYMMDD best-before, and 10 with the lot RO-L7. It matches the first case's lot
        // and date.
        var code = "0105601234000122" + "15261231" + "10RO-L7";
        // In the pallet case the scanned code is a pallet's identifier instead. The pallet holds
        // 12 eggs of a newly seeded lot with the case's best-before.
        if (scanned == "pallet")
        {
            var eggs = new Lot { Id = Guid.NewGuid(), Code = lot, ProductId = Eggs.Id, SeriesId = Series.Id, LotTypeId = LotType.FinishedProductId, BestBeforeDate = DateTime.Parse(bestBefore) };
            server.Seed(eggs);
            code = (await PalletAsync(client.Hub, eggs.Id, (Eggs, 12))).Code;
        }
        var (app, page) = Open();
        await using var _ = app;
        app.GoTo(page, "offline-shipments/" + barcode, "Gravar");

        await app.Scan(page, code);
        // Confirms the allocation dialog the scan opens. The lot then shows on the line before
        // Gravar saves.
        page.WaitForAssertion(() => page.FindComponent<OfflineShipmentLineAllocationDetailDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));
        TerminalApp.Until(page, m => m.Contains(lot));
        Click(page, "Gravar");

        TerminalApp.Until(page, m => m.Contains("Documento Atualizado"));
        // The saved shipment has exactly one line with one allocation, carrying the scanned lot,
        // best-before and quantity.
        var allocation = Assert.Single(Assert.Single((await client.Hub.OfflineShipment_FindByBarcodeAsync(barcode, OfflineShipmentUtil.Includes))!.OfflineShipmentLines!).OfflineShipmentLineAllocations!);
        Assert.Equal((lot, DateTime.Parse(bestBefore), (decimal)quantity), (allocation.LotCode, allocation.BestBeforeDate, allocation.Quantity));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task AnAllocationOfAProductNotTrackedByLotIsConfirmedWithoutLotOrExpiry()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        // Tray is not lot-tracked, and its line is saved with no quantities.
        var id = await client.Hub.OfflineShipment_SaveAsync(new OfflineShipment { OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open, Date = DateTime.Today, OriginLocationId = Store.Id, CustomerId = Customer.Id, DeliveryCustomerAddressId = Address.Id,
            OfflineShipmentLines = [new OfflineShipmentLine { LineNumber = 1, ProductId = Tray.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, UOMToMainNumerator = 1, UOMToMainDenominator = 1 }] });
        var (app, page) = Open();
        await using var _ = app;
        app.GoTo(page, "offline-shipments/" + (await client.Hub.OfflineShipment_FindByIdAsync(id, []))!.Barcode, "Tabuleiro RO");

        // The plus button on the line's card adds an allocation by hand instead of by scan.
        Click(page, ".mud-card button", b => b.InnerHtml.Contains("fa-plus"));
        page.WaitForAssertion(() => page.FindComponent<OfflineShipmentLineAllocationDetailDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));

        // Checks the line on screen, not the server, for exactly one allocation.
        page.WaitForAssertion(() => Assert.Single(page.FindComponent<Components.OfflineShipmentLineComponent>().Instance.OfflineShipmentLine.OfflineShipmentLineAllocations), TimeSpan.FromSeconds(20));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task ALotScannedAfterSavingGoesToTheSelectedLineOnScreen()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        var barcode = await OpenShipmentAsync(client, "RO-L9");
        var (app, page) = Open();
        await using var _ = app;
        app.GoTo(page, "offline-shipments/" + barcode, "RO-L9");
        // The egg line is selected before saving. The lot scanned afterwards is expected to land
        // on it.
        Click(page, ".mud-card", c => c.TextContent.Contains("Ovos RO"));
        Click(page, "Gravar");
        TerminalApp.Until(page, m => m.Contains("Documento Atualizado"));

        // RO-L12 is not a seeded lot. After the quantity is confirmed it replaces RO-L9 on the
        // selected line.
        await app.Scan(page, "RO-L12");
        page.WaitForAssertion(() => page.FindComponent<QuantityDialog>().FindAll("button").First(b => b.TextContent.Contains("Confirmar")).Click(), TimeSpan.FromSeconds(20));

        TerminalApp.Until(page, m => m.Contains("RO-L12") && !m.Contains("RO-L9"));
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task PickedBoxesArePackedUnderANewSsccWhoseLabelIsPrintedAndTheFinishedShipmentIsPrinted()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        // Connects a print terminal as RO-PS, so print jobs routed to that print server are
        // captured for the assertions.
        var (printClient, printer) = await PrintTerminal.ConnectAsync(server, PrintServer.Id!.Value);
        var barcode = await OpenShipmentAsync(client, "RO-L8");
        var (app, page) = Open();
        await using var _ = app;
        app.GoTo(page, "offline-shipments/" + barcode, "RO-L8");

        // The pallet-boxes button packs the picked allocation under a new SSCC and prints its
        // label.
        Click(page, "button", b => b.InnerHtml.Contains("fa-pallet-boxes"));

        var labels = await printer.OfflinePalletLabels.Task.WaitAsync(TimeSpan.FromSeconds(20));
        var shipment = (await client.Hub.OfflineShipment_FindByBarcodeAsync(barcode, OfflineShipmentUtil.Includes))!;
        // The SSCC written to the single allocation must be the one code printed on the label.
        var sscc = Assert.Single(Assert.Single(shipment.OfflineShipmentLines!).OfflineShipmentLineAllocations!).HandlingUnitIdentifier;
        Assert.Equal((shipment.Id!.Value, "Zebra EX", "etiqueta-sscc", sscc), (labels.OfflineShipmentId, labels.Printer, labels.ReportId, Assert.Single(labels.SsccCodes!)));
        // An 18-digit code that begins with 0.
        Assert.Matches("^0[0-9]{17}$", sscc);

        // The order is left at 0, so no shortfall question is awaited. Finishing prints the
        // shipment through the handheld's EX rule.
        await ChooseAsync(page, "Finalizar");
        Assert.Equal((shipment.Id.Value, "Laser EX", "expedicao", 1), await printer.OfflineShipment.Task.WaitAsync(TimeSpan.FromSeconds(20)));
        Assert.Equal(OfflineShipmentStatusCode.Finished, (await client.Hub.OfflineShipment_FindByIdAsync(shipment.Id.Value, []))!.OfflineShipmentStatusCode);
        await client.DisconnectAsync();
        await printClient.DisconnectAsync();
    }

    [Theory]
    [InlineData("Não", OfflineShipmentStatusCode.Open)]
    [InlineData("Sim", OfflineShipmentStatusCode.Finished)]
    public async Task AShipmentShortOfItsOrderIsFinishedOnlyOnceConfirmed(string answer, OfflineShipmentStatusCode status)
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        // 30 eggs picked against 60 ordered makes finishing ask for confirmation.
        var barcode = await OpenShipmentAsync(client, "RO-L10", ordered: 60);
        var (app, page) = Open();
        await using var _ = app;
        app.GoTo(page, "offline-shipments/" + barcode, "RO-L10");

        await ChooseAsync(page, "Finalizar");
        TerminalApp.Until(page, m => m.Contains("O documento não foi totalmente satisfeito!"));
        Click(page, answer);

        // "Não" keeps the document open on its own page with Gravar, and "Sim" finishes it and
        // returns to the open list.
        TerminalApp.Until(page, m => !m.Contains("totalmente satisfeito") && m.Contains(status == OfflineShipmentStatusCode.Open ? "Gravar" : "Em Aberto"));
        Assert.Equal(status, (await client.Hub.OfflineShipment_FindByBarcodeAsync(barcode))!.OfflineShipmentStatusCode);
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task WithoutTheCompanysGs1PrefixNothingIsPacked()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        var barcode = await OpenShipmentAsync(client, "RO-L9");
        string prefix;
        // The tuple assignment saves the current prefix and blanks it in one step.
        using (var db = ServerFixture.NewContext(server.DatabasePath)) { var company = db.Set<Company>().First(); (prefix, company.GS1Prefix) = (company.GS1Prefix, ""); db.SaveChanges(); }
        // With the prefix blank, packing shows the error and no SSCC is written to the allocation.
        try
        {
            var (app, page) = Open();
            await using var _ = app;
            app.GoTo(page, "offline-shipments/" + barcode, "RO-L9");
            Click(page, "button", b => b.InnerHtml.Contains("fa-pallet-boxes"));

            TerminalApp.Until(page, m => m.Contains("O prefixo GS1 da empresa não está definido."));
            var allocation = Assert.Single(Assert.Single((await client.Hub.OfflineShipment_FindByBarcodeAsync(barcode, OfflineShipmentUtil.Includes))!.OfflineShipmentLines!).OfflineShipmentLineAllocations!);
            Assert.Equal("", allocation.HandlingUnitIdentifier);
        }
        finally
        {
            // Restores the prefix even when the test fails. Seed does not set it again for the
            // same fixture, and later tests pack SSCCs.
            using var db = ServerFixture.NewContext(server.DatabasePath);
            db.Set<Company>().First().GS1Prefix = prefix;
            db.SaveChanges();
        }
        await client.DisconnectAsync();
    }

    [Fact]
    public async Task AnOpenOfflineShipmentIsListedAndOpensByItsBarcodeAndOnceCanceledIsReadOnlyHistory()
    {
        Seed();
        var (client, _) = await server.ConnectAsync();
        var barcode = await OpenShipmentAsync(client);
        var (app, page) = Open();
        await using var _ = app;

        // The open list shows the shipment's barcode with the status "Aberta".
        app.GoTo(page, "offline-shipments", barcode);
        Assert.Contains("Aberta", page.Markup);
        // Scanning a barcode on the list opens that shipment's page.
        await app.Scan(page, barcode);
        TerminalApp.Until(page, m => m.Contains("Aviário do Monte") && m.Contains("Gravar") && app.Get<NavigationManager>().Uri.EndsWith("/offline-shipments/" + barcode));

        // Canceling through the menu and confirming with "Sim" removes the shipment from the open
        // tab; the History tab then lists it as "Cancelada".
        await ChooseAsync(page, "Cancelar Documento");
        Click(page, "Sim");
        TerminalApp.Until(page, m => m.Contains("Em Aberto") && !m.Contains(barcode));
        Click(page, ".mud-tab", t => t.TextContent.Contains("Histórico"));
        TerminalApp.Until(page, m => m.Contains(barcode) && m.Contains("Cancelada"));
        Assert.Equal(OfflineShipmentStatusCode.Canceled, (await client.Hub.OfflineShipment_FindByBarcodeAsync(barcode))!.OfflineShipmentStatusCode);
        // A canceled shipment still opens by scan, but without Gravar, so it can no longer be
        // saved.
        await app.Scan(page, barcode);
        TerminalApp.Until(page, m => m.Contains("Aviário do Monte") && app.Get<NavigationManager>().Uri.EndsWith("/offline-shipments/" + barcode));
        Assert.DoesNotContain("Gravar", page.Markup);
        await client.DisconnectAsync();
    }
}
