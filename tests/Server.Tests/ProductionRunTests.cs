/*
 * Each test builds an isolated production setup through hub calls on a fresh connection: site,
 * packing centre, feed warehouse, series, two-lane grader, production terminal, producer site, and
 * a product with packaging and BOM. It then opens a run with one supply activated and one product
 * started, and drives a single run operation against it. A static counter makes every code unique,
 * so tests sharing the one server database never collide. Results are read back with
 * ProductionRun_FindByIdAsync and ProductionRunUtil.Includes, asserted, and the connection is
 * closed.
 */
using Shared.Client.Network;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Util;

namespace Server.Tests;

/// <summary>
/// Production runs through the hub: each test has a grader of its own with a run, one supply
/// activated and a product started on the grader's lanes.
/// </summary>
[Collection("server")]
public class ProductionRunTests(ServerFixture server)
{
    /// <summary>
    /// xUnit creates a new instance per test, so the counter must be static to keep counting;
    /// Interlocked keeps concurrent increments from handing out the same number.
    /// </summary>
    private static int _runs;

    /// <summary>
    /// Ids and entities the tests need after setup: the run and its single batch, the packaging
    /// GTIN, the series (whose code prefixes later references), the centre, the feed location and
    /// the producer site.
    /// </summary>
    private sealed record Run(ApiClient Client, Guid Id, Guid BatchId, string Gtin, Series Series, Location Centre, Location Feed, EggProducerSite Site);

    /// <summary>
    /// A run on a new grader of a new centre, added through the hub with the reference rows the
    /// migrations seed, fed from the centre's feed location, with a supply of yesterday's eggs
    /// activated and a product started on both lanes.
    /// </summary>
    private async Task<Run> StartRunAsync()
    {
        // n makes every code unique: n = 3 gives "PR3-SITE", "PR3-G1", producer code "2PT0003"
        // through the D4 format, and GTIN "05601234000013".
        var n = Interlocked.Increment(ref _runs);
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;
        // The root location type and the PT country come from reference rows the migrations seed;
        // Single throws if none or several match.
        var siteId = await hub.Location_AddAsync(new Location { Code = $"PR{n}-SITE", Name = "Instalação", IsActive = true,
            Type = (await hub.LocationType_GetAllAsync()).Single(t => t.IsRoot), Country = (await hub.Country_GetAllAsync()).Single(c => c.Iso2 == "PT") });
        var centreId = await hub.Location_AddAsync(new Location { Code = $"PR{n}-PC", Name = "Centro", TypeId = LocationType.PackingCentreId, ParentId = siteId, IsActive = true, PackingCentreCode = "PT01" });
        var feedId = await hub.Location_AddAsync(new Location { Code = $"PR{n}-F", Name = "Alimentação", TypeId = LocationType.WarehouseId, ParentId = centreId, IsActive = true });
        var seriesId = await hub.Series_AddAsync(new Series { Code = $"PR{n}", Name = "Produção", IsActive = true });
        // Two tracks and two lanes; the supply's TracksStr and the product's LanesStr below both
        // use "1,2" to cover them.
        var graderId = await hub.EggGrader_AddAsync(new EggGrader { Code = $"PR{n}-G1", Name = "G1", EggGraderTypeId = EggGraderType.MobaId, PackingCenterLocationId = centreId, NumTracks = 2, NumEggGraderLanes = 2, TrackGroupLaneMappingStr = "1,2" });
        // A template holding the production screen, found by its code among the seeded screens, so
        // the terminal built below carries that screen.
        var templateId = await hub.TerminalTemplate_AddAsync(new TerminalTemplate { Name = "Produção",
            TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreen = (await hub.TerminalScreen_GetAllAsync()).Single(s => s.Code == TerminalScreen.ProductionCode) }] });
        // The terminal links the series and the grader the run uses.
        await hub.Terminal_AddAsync(new Terminal { Name = "Terminal G1", Code = $"PR{n}-T1", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = templateId, SeriesId = seriesId, EggGraderId = graderId, TradeLotCodeAlgorithmKey = "draralix_new" });
        var producerSiteId = await hub.EggProducerSite_SaveAsync(new EggProducerSite { Code = $"2PT{n:D4}", AltCode = "", EggProductionSystemId = EggProductionSystem.BarnId, IsActive = true });
        // The GTIN goes on the packaging, not the product, whose own GTIN is blank; later steps
        // find the packaging by this value.
        var gtin = "0560123400001" + n;
        var productId = await hub.Product_AddAsync(new Product { Name = "Ovos M", Reference = $"PR{n}-M", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true,
            ProductPackagings = [new ProductPackaging { UOMId = UOM.BaseUnitId, Name = "Caixa", Quantity = 1, GTIN = gtin, AltReference = "" }] });
        var bomId = await hub.BOM_AddAsync(new BOM { Name = "Ovos M", ProductId = productId, BaseQuantity = 1, IsActive = true, JalmeRelPackagingTemplateCode = "" });

        var centre = await hub.Location_FindByIdAsync(centreId);
        var feed = await hub.Location_FindByIdAsync(feedId);
        // The run starts in progress, takes eggs from the feed location and delivers to the
        // centre.
        var runId = await hub.ProductionRun_SaveAsync(new ProductionRun
        {
            Date = DateTime.Today,
            EggGrader = await hub.EggGrader_FindByIdAsync(graderId),
            PackingCenterLocation = centre, OriginLocation = feed, DestinationLocation = centre,
            ProductionRunStatus = (await hub.ProductionRunStatus_GetAllAsync()).Single(s => s.Code == ProductionRunStatus.InProgress),
        });
        var site = await hub.EggProducerSite_FindByIdAsync(producerSiteId);
        // A waiting supply of 1000 eggs laid yesterday, feeding both tracks from the producer site
        // just saved.
        await hub.ProductionRun_AddSupplyAsync(runId, new ProductionRunSupply
        {
            TracksStr = "1,2", LayDate = DateTime.Today.AddDays(-1), InfeedTypeCode = InfeedTypeCode.Direct, Quantity = 1000,
            EggProducerSite = site, EggProducerCode = site!.Code,
            EggProductionSystem = (await hub.EggProductionSystem_GetAllAsync()).Single(s => s.Id == EggProductionSystem.BarnId),
            ProductionRunSupplyStatus = (await hub.ProductionRunSupplyStatus_GetAllAsync()).Single(s => s.Code == ProductionRunSupplyStatus.Waiting),
        });
        // The supply id is read back from the stored run, and Single also asserts exactly one
        // supply was added.
        var supplyId = Assert.Single((await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes))!.ProductionRunSupplies!).Id!.Value;
        await hub.ProductionRun_ActivateSupplyAsync(runId, supplyId);
        // Added in the draft state on both lanes; StartProductAsync below moves it on.
        await hub.ProductionRun_AddProductAsync(runId, new ProductionRunProduct
        {
            Product = await hub.Product_FindByIdAsync(productId), BOM = await hub.BOM_FindByIdAsync(bomId),
            ProductPackaging = (await hub.ProductPackaging_GetAllAsync()).Single(p => p.GTIN == gtin),
            ProductionState = (await hub.ProductionState_GetAllAsync()).Single(s => s.Code == ProductionState.DraftCode),
            LanesStr = "1,2", PlannedQuantity = 10, BestBeforeDate = DateTime.Today.AddDays(27),
        });
        // Re-read to get the stored product id that StartProductAsync needs.
        var run = await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes);
        await hub.ProductionRun_StartProductAsync(runId, Assert.Single(run!.ProductionRunProducts!).Id!.Value);
        // The batch id comes from the run as read before StartProductAsync, so a batch must
        // already exist at that point.
        return new Run(client, runId, Assert.Single(run.ProductionBatches!).Id!.Value, gtin, (await hub.Series_FindByIdAsync(seriesId))!, centre!, feed!, site);
    }

    [Fact]
    public async Task RunFromStartToAManuallyConfirmedBoxAndALabelledBoxConfirmedOnce()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;

        // A manual confirmation gets a new box code, a nine-character "91" code per the pattern
        // below.
        var boxCode = await hub.ProductionRun_ConfirmBoxManualAsync(run.Id, run.BatchId, run.Gtin);

        Assert.Matches("^91[0-9]{7}$", boxCode);
        var stored = await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes);
        var confirmed = Assert.Single(stored!.ProductionRunProducts!);
        // One confirmed box counts once both as produced and as reported.
        Assert.Equal((1m, 1m), (confirmed.Quantity, confirmed.ReportedQuantity));

        // A box the grader labelled is confirmed by its code: produced once, not reported again.
        var (graderId, batchCode) = (stored.EggGraderId!.Value, Assert.Single(stored.ProductionBatches!).BatchCode);
        // The grader's calls name the grader and batch code rather than the run and batch ids; the
        // box is reported as labelled before it is confirmed.
        await hub.ProductionRun_ReportBoxLabeledAsync(graderId, batchCode, run.Gtin, "810000001");
        await hub.ProductionRun_ConfirmBoxAsync(graderId, batchCode, run.Gtin, "810000001");
        var product = Assert.Single((await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes))!.ProductionRunProducts!);
        Assert.NotNull(Assert.Single(product.ProductionRunProductBatches!).ProductionRunBoxes!.Single(b => b.BoxCode == "810000001").ConfirmedAt);
        // The labelled box adds one to each total: 1 + 1 = 2 produced and 2 reported.
        Assert.Equal((2m, 2m), (product.Quantity, product.ReportedQuantity));
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task ReactivatingTheActiveSupplyKeepsItWithItsTracks()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;
        var supply = Assert.Single((await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes))!.ProductionRunSupplies!);

        // Activating the supply that is already active must neither replace it nor clear its
        // tracks.
        await hub.ProductionRun_ActivateSupplyAsync(run.Id, supply.Id!.Value);

        var stored = Assert.Single((await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes))!.ProductionRunSupplies!);
        Assert.Equal((supply.Id, "1,2"), (stored.Id, stored.TracksStr));
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task ConfirmingASupplyBatchAgainAllocatesOnlyTheChange()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;
        var supplyBatchId = Assert.Single(Assert.Single((await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes))!.ProductionRunSupplies!).ProductionRunSupplyBatches!).Id!.Value;
        // Grade B, as a grade A raw-egg product of the system would ask the other runs for its stock.
        foreach (var (defect, name) in new[] { (EggDefect.DirtyId, "Ovos Sujos"), (EggDefect.CrackedId, "Ovos Fissurados") })
            await hub.Product_AddAsync(new Product { Name = name, Reference = $"{run.Series.Code}-{name}", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.RawEggId,
                StockTrackingTypeId = StockTrackingType.LotId, EggGradeId = EggGrade.BId, EggProductionSystemId = EggProductionSystem.BarnId, EggDefectId = defect, IsActive = true });

        // The same figures twice: the second call allocates only the difference, zero here, so
        // totals stay at 5 and 3 rather than 10 and 6.
        await hub.ProductionRun_ConfirmSupplyBatchAsync(run.Id, run.BatchId, supplyBatchId, 5, 3);
        await hub.ProductionRun_ConfirmSupplyBatchAsync(run.Id, run.BatchId, supplyBatchId, 5, 3);

        var document = await hub.Document_FindByProductionBatchIdAsync(run.BatchId, ["DocumentLines.DocumentLineAllocations.Product"]);
        // Quantities are summed per product name across all lines of the batch's document.
        var allocated = document!.DocumentLines!.SelectMany(l => l.DocumentLineAllocations!).GroupBy(a => a.Product!.Name).ToDictionary(g => g.Key, g => g.Sum(a => a.Quantity));
        // The first figure, 5, lands on the cracked-egg product and the second, 3, on the
        // dirty-egg product.
        Assert.Equal((3m, 5m), (allocated["Ovos Sujos"], allocated["Ovos Fissurados"]));
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task PreprintedBoxesGetConsecutiveNineCharacterCodes()
    {
        var run = await StartRunAsync();

        var codes = await run.Client.Hub.ProductionRun_PreprintBoxesAsync(run.Id, run.BatchId, run.Gtin, 3);

        Assert.Equal(3, codes.Count);
        Assert.All(codes, code => Assert.Matches("^91[0-9]{7}$", code));
        // Consecutive as numbers: a first code of 910000005 means the other two must be 910000006
        // and 910000007.
        Assert.Equal([long.Parse(codes[0]) + 1, long.Parse(codes[0]) + 2], codes.Skip(1).Select(long.Parse));
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task FinishingABatchFinishesItsProductsAndRemovesItsActiveSupply()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;

        // Finishing the batch must close its end time, finish the product and remove the active
        // supply.
        await hub.ProductionRun_FinishBatchAsync(run.Id, run.BatchId);

        var stored = await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes);
        Assert.Empty(stored!.ProductionRunSupplies!);
        Assert.Equal(ProductionState.FinishedId, Assert.Single(stored.ProductionRunProducts!).ProductionStateId);
        Assert.NotNull(Assert.Single(stored.ProductionBatches!).EndDateTime);
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task FinalizingWithReturnAllPutsTheFeedStockBackInTheStoreItCameFrom()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;
        // The store, raw-egg product, lot, pallet and a finished stock document are written
        // straight into the database, so 360 eggs sit on the pallet in the store before the run
        // touches them.
        var store = new Location { Id = Guid.NewGuid(), Code = run.Series.Code + "-S", Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = run.Centre.Id, IsActive = true };
        var rawEggs = new Product { Id = Guid.NewGuid(), Name = "Ovo cru", Reference = run.Series.Code + "-RAW", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.RawEggId, StockTrackingTypeId = StockTrackingType.LotId, EggGradeId = EggGrade.AId, EggProductionSystemId = EggProductionSystem.BarnId, IsActive = true };
        var lot = new Lot { Id = Guid.NewGuid(), Code = run.Series.Code + "-L1", ProductId = rawEggs.Id, SeriesId = run.Series.Id, LotTypeId = LotType.RawEggId, EggProductionSystemId = EggProductionSystem.BarnId, EggProducerCode = run.Site.Code, LayDate = DateTime.Today.AddDays(-1) };
        var pallet = new HandlingUnit { Id = Guid.NewGuid(), HandlingUnitTypeId = new Guid("6A4C1E8B-2D5F-4E37-8B90-1F3A5C7E9D01"), SeriesId = run.Series.Id, Date = DateTime.Today, HandlingUnitIdentifier = run.Series.Code + "-P1" };
        var stock = new Document { Id = Guid.NewGuid(), DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, SeriesId = run.Series.Id, Number = 1, Date = DateTime.Today.AddDays(-1), Barcode = run.Series.Code + "-SI-1" };
        var line = new DocumentLine { Id = Guid.NewGuid(), DocumentId = stock.Id, LineNumber = 1, ProductId = rawEggs.Id, UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 360, MainUOMQuantity = 360, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        var allocation = new DocumentLineAllocation { Id = Guid.NewGuid(), DocumentId = stock.Id, DocumentLineId = line.Id, ProductId = rawEggs.Id, LotId = lot.Id, DestinationLocationId = store.Id, DestinationHandlingUnitId = pallet.Id,
            UOMId = UOM.BaseUnitId, MainUOMId = UOM.BaseUnitId, Quantity = 360, MainUOMQuantity = 360, UOMToMainNumerator = 1, UOMToMainDenominator = 1, UOMName = "Unidade", UOMAbbreviation = "un" };
        // Seed writes through its own context, so the rows exist before the hub calls below read
        // them.
        server.Seed(store, rawEggs, lot, pallet, stock, line, allocation);
        // GetValueOrDefault turns "no entry for the product" into 0 stock.
        async Task<decimal> StockAt(Location location) => (await hub.Inventory_GetCurrentStockForProductsAsync(
            new InventoryFilter { ProductIds = [rawEggs.Id!.Value], LocationIds = [location.Id!.Value] })).GetValueOrDefault(rawEggs.Id!.Value);
        // Replenishment moves all 360 eggs from the store's pallet and lot to the run's feed
        // location, leaving 0 and 360.
        await hub.ProductionRun_AddReplenishmentAsync(run.Id, new StockLevelReference
        {
            ProductId = rawEggs.Id!.Value, ProductPackagingId = null, LocationId = store.Id!.Value, HandlingUnitId = pallet.Id, LotId = lot.Id, UOMId = UOM.BaseUnitId, BaseUOMId = UOM.BaseUnitId,
        }, 360);
        Assert.Equal((0m, 360m), (await StockAt(store), await StockAt(run.Feed)));
        // The batch is finished before the run is finalised.
        await hub.ProductionRun_FinishBatchAsync(run.Id, run.BatchId);

        // With returnAllReplenishments the 360 eggs go back to the store they came from, restoring
        // 360 and 0.
        await hub.ProductionRun_FinalizeProductionRunAsync(run.Id, returnAllReplenishments: true);

        Assert.Equal((360m, 0m), (await StockAt(store), await StockAt(run.Feed)));
        await run.Client.DisconnectAsync();
    }
}
