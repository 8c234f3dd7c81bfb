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
    private static readonly object SeedLock = new();
    private static ServerFixture? _seeded;
    private static int _runs;
    private static UOM _unit = null!;
    private static LocationType _locationType = null!;
    private static EggGraderType _graderType = null!;
    private static TerminalTemplate _template = null!;
    private static EggProductionSystem _system = null!;
    private static ProductType _productType = null!;
    private static ProductType _rawEggType = null!;
    private static StockTrackingType _tracking = null!;

    /// <summary>
    /// The rows the runs look up by fixed id or code, inserted once for the class.
    /// </summary>
    private void SeedReferenceRows()
    {
        lock (SeedLock)
        {
            if (_seeded == server) return;
            _unit = new UOM { Id = UOM.BaseUnitId, Name = "Unidade", Abbreviation = "un", Factor = 1, IsActive = true };
            _locationType = new LocationType { Id = Guid.NewGuid(), Code = "pr-pc", Name = "Centro", HasStock = true };
            _graderType = new EggGraderType { Id = Guid.NewGuid(), Code = "pr-grader", Name = "Classificadora" };
            var screen = new TerminalScreen { Id = Guid.NewGuid(), Code = TerminalScreen.ProductionCode, Name = "Produção", IsActive = true };
            _template = new TerminalTemplate { Id = Guid.NewGuid(), Name = "Produção" };
            _system = new EggProductionSystem { Id = Guid.NewGuid(), Code = 9, Name = "Solo" };
            _productType = new ProductType { Id = Guid.NewGuid(), Code = "pr-egg", Name = "Ovo", LotTypeId = LotType.FinishedProductId };
            _rawEggType = new ProductType { Id = Guid.NewGuid(), Code = "rawegg", Name = "Ovo cru" };
            _tracking = new StockTrackingType { Id = Guid.NewGuid(), Code = "pr-lot", Name = "Lote" };
            server.Seed(_unit, _locationType, _graderType, screen, _template, new TerminalTemplateScreen { TerminalTemplateId = _template.Id, TerminalScreenId = screen.Id },
                _system, _productType, _rawEggType, _tracking,
                new EggGrade { Id = EggGrade.AId, Code = EggGrade.A, Name = "A" },
                new ProductionRunStatus { Id = Guid.NewGuid(), Code = ProductionRunStatus.InProgress, Name = "Em curso" },
                new ProductionRunStatus { Id = Guid.NewGuid(), Code = ProductionRunStatus.Finished, Name = "Terminado" },
                new ProductionRunSupplyStatus { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Active, Name = "Ativo", Color = "" },
                new ProductionRunSupplyStatus { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Waiting, Name = "Em espera", Color = "" },
                new ProductionState { Id = ProductionState.DraftId, Code = ProductionState.DraftCode, Name = "Rascunho", Color = "" },
                new ProductionState { Id = ProductionState.InProgressId, Code = ProductionState.InProgressCode, Name = "Em curso", Color = "" },
                new ProductionState { Id = ProductionState.StoppedId, Code = ProductionState.StoppedCode, Name = "Parado", Color = "" },
                new ProductionState { Id = ProductionState.FinishedId, Code = ProductionState.FinishedCode, Name = "Terminado", Color = "" });
            _seeded = server;
        }
    }

    private sealed record Run(ApiClient Client, Guid Id, Guid BatchId, string Gtin, Series Series, Location Centre, Location Feed, EggProducerSite Site);

    /// <summary>
    /// A run on a new grader of a new centre, fed from the centre's feed location, with a supply of
    /// yesterday's eggs activated and a product started on both lanes.
    /// </summary>
    private async Task<Run> StartRunAsync()
    {
        SeedReferenceRows();
        var n = Interlocked.Increment(ref _runs);
        var packingCentre = new Location { Id = Guid.NewGuid(), Code = $"PR{n}-PC", Name = "Centro", TypeId = _locationType.Id, IsActive = true, PackingCentreCode = "PT01" };
        var feed = new Location { Id = Guid.NewGuid(), Code = $"PR{n}-F", Name = "Alimentação", TypeId = _locationType.Id, ParentId = packingCentre.Id, IsActive = true };
        var grader = new EggGrader { Id = Guid.NewGuid(), Code = $"PR{n}-G1", Name = "G1", EggGraderTypeId = _graderType.Id, PackingCenterLocationId = packingCentre.Id, NumTracks = 2, NumEggGraderLanes = 2, TrackGroupLaneMappingStr = "1,2" };
        var series = new Series { Id = Guid.NewGuid(), Code = $"PR{n}", Name = "Produção", IsActive = true };
        var terminal = new Terminal { Id = Guid.NewGuid(), Name = "Terminal G1", Code = $"PR{n}-T1", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = _template.Id, SeriesId = series.Id, EggGraderId = grader.Id, TradeLotCodeAlgorithmKey = "draralix_new" };
        var site = new EggProducerSite { Id = Guid.NewGuid(), Code = $"2PT{n:D4}", AltCode = "", EggProductionSystemId = _system.Id, IsActive = true };
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos M", Reference = $"PR{n}-M", AltReference = "", Barcode = "", GTIN = "", UOMId = _unit.Id, ProductTypeId = _productType.Id, StockTrackingTypeId = _tracking.Id, IsActive = true };
        var bom = new BOM { Id = Guid.NewGuid(), Name = "Ovos M", ProductId = product.Id!.Value, BaseQuantity = 1, IsActive = true, JalmeRelPackagingTemplateCode = "" };
        var packaging = new ProductPackaging { Id = Guid.NewGuid(), ProductId = product.Id, UOMId = _unit.Id, Name = "Caixa", Quantity = 1, GTIN = "05601234000018", AltReference = "" };
        server.Seed(packingCentre, feed, grader, series, terminal, site, product, bom, packaging);
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;

        var centre = await hub.Location_FindByIdAsync(packingCentre.Id!.Value);
        var runId = await hub.ProductionRun_SaveAsync(new ProductionRun
        {
            Date = DateTime.Today,
            EggGrader = await hub.EggGrader_FindByIdAsync(grader.Id!.Value),
            PackingCenterLocation = centre, OriginLocation = await hub.Location_FindByIdAsync(feed.Id!.Value), DestinationLocation = centre,
            ProductionRunStatus = (await hub.ProductionRunStatus_GetAllAsync()).Single(s => s.Code == ProductionRunStatus.InProgress),
        });
        await hub.ProductionRun_AddSupplyAsync(runId, new ProductionRunSupply
        {
            TracksStr = "1,2", LayDate = DateTime.Today.AddDays(-1), InfeedTypeCode = InfeedTypeCode.Direct, Quantity = 1000,
            EggProducerSite = await hub.EggProducerSite_FindByIdAsync(site.Id!.Value), EggProducerCode = site.Code,
            EggProductionSystem = (await hub.EggProductionSystem_GetAllAsync()).Single(s => s.Id == _system.Id),
            ProductionRunSupplyStatus = (await hub.ProductionRunSupplyStatus_GetAllAsync()).Single(s => s.Code == ProductionRunSupplyStatus.Waiting),
        });
        var supplyId = Assert.Single((await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes))!.ProductionRunSupplies!).Id!.Value;
        await hub.ProductionRun_ActivateSupplyAsync(runId, supplyId);
        await hub.ProductionRun_AddProductAsync(runId, new ProductionRunProduct
        {
            Product = await hub.Product_FindByIdAsync(product.Id!.Value), BOM = await hub.BOM_FindByIdAsync(bom.Id!.Value),
            ProductPackaging = (await hub.ProductPackaging_GetAllAsync()).Single(p => p.Id == packaging.Id),
            ProductionState = (await hub.ProductionState_GetAllAsync()).Single(s => s.Code == ProductionState.DraftCode),
            LanesStr = "1,2", PlannedQuantity = 10, BestBeforeDate = DateTime.Today.AddDays(27),
        });
        var run = await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes);
        await hub.ProductionRun_StartProductAsync(runId, Assert.Single(run!.ProductionRunProducts!).Id!.Value);
        return new Run(client, runId, Assert.Single(run.ProductionBatches!).Id!.Value, packaging.GTIN, series, packingCentre, feed, site);
    }

    [Fact]
    public async Task RunFromStartToAManuallyConfirmedBox()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;

        var boxCode = await hub.ProductionRun_ConfirmBoxManualAsync(run.Id, run.BatchId, run.Gtin);

        Assert.Matches("^91[0-9]{7}$", boxCode);
        var stored = await hub.ProductionRun_FindByIdAsync(run.Id, ProductionRunUtil.Includes);
        Assert.Equal(1m, Assert.Single(stored!.ProductionRunProducts!).Quantity);
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task PreprintedBoxesGetConsecutiveNineCharacterCodes()
    {
        var run = await StartRunAsync();

        var codes = await run.Client.Hub.ProductionRun_PreprintBoxesAsync(run.Id, run.BatchId, run.Gtin, 3);

        Assert.Equal(3, codes.Count);
        Assert.All(codes, code => Assert.Matches("^91[0-9]{7}$", code));
        Assert.Equal([long.Parse(codes[0]) + 1, long.Parse(codes[0]) + 2], codes.Skip(1).Select(long.Parse));
        await run.Client.DisconnectAsync();
    }

    [Fact]
    public async Task FinishingABatchFinishesItsProductsAndRemovesItsActiveSupply()
    {
        var run = await StartRunAsync();
        var hub = run.Client.Hub;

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
        var store = new Location { Id = Guid.NewGuid(), Code = run.Series.Code + "-S", Name = "Armazém", TypeId = _locationType.Id, ParentId = run.Centre.Id, IsActive = true };
        var rawEggs = new Product { Id = Guid.NewGuid(), Name = "Ovo cru", Reference = run.Series.Code + "-RAW", AltReference = "", Barcode = "", GTIN = "", UOMId = _unit.Id, ProductTypeId = _rawEggType.Id, StockTrackingTypeId = _tracking.Id, EggGradeId = EggGrade.AId, EggProductionSystemId = _system.Id, IsActive = true };
        var lot = new Lot { Id = Guid.NewGuid(), Code = run.Series.Code + "-L1", ProductId = rawEggs.Id, SeriesId = run.Series.Id, LotTypeId = LotType.RawEggId, EggProductionSystemId = _system.Id, EggProducerCode = run.Site.Code, LayDate = DateTime.Today.AddDays(-1) };
        var pallet = new HandlingUnit { Id = Guid.NewGuid(), HandlingUnitTypeId = new Guid("6A4C1E8B-2D5F-4E37-8B90-1F3A5C7E9D01"), SeriesId = run.Series.Id, Date = DateTime.Today, HandlingUnitIdentifier = run.Series.Code + "-P1" };
        var stock = new Document { Id = Guid.NewGuid(), DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, SeriesId = run.Series.Id, Number = 1, Date = DateTime.Today.AddDays(-1), Barcode = run.Series.Code + "-SI-1" };
        var line = new DocumentLine { Id = Guid.NewGuid(), DocumentId = stock.Id, LineNumber = 1, ProductId = rawEggs.Id, UOMId = _unit.Id, MainUOMId = _unit.Id, Quantity = 360, MainUOMQuantity = 360, UOMToMainNumerator = 1, UOMToMainDenominator = 1 };
        var allocation = new DocumentLineAllocation { Id = Guid.NewGuid(), DocumentId = stock.Id, DocumentLineId = line.Id, ProductId = rawEggs.Id, LotId = lot.Id, DestinationLocationId = store.Id, DestinationHandlingUnitId = pallet.Id,
            UOMId = _unit.Id, MainUOMId = _unit.Id, Quantity = 360, MainUOMQuantity = 360, UOMToMainNumerator = 1, UOMToMainDenominator = 1, UOMName = "Unidade", UOMAbbreviation = "un" };
        server.Seed(store, rawEggs, lot, pallet, stock, line, allocation);
        async Task<decimal> StockAt(Location location) => (await hub.Inventory_GetCurrentStockForProductsAsync(
            new InventoryFilter { ProductIds = [rawEggs.Id!.Value], LocationIds = [location.Id!.Value] })).GetValueOrDefault(rawEggs.Id!.Value);
        await hub.ProductionRun_AddReplenishmentAsync(run.Id, new StockLevelReference
        {
            ProductId = rawEggs.Id!.Value, ProductPackagingId = null, LocationId = store.Id!.Value, HandlingUnitId = pallet.Id, LotId = lot.Id, UOMId = _unit.Id!.Value, BaseUOMId = _unit.Id!.Value,
        }, 360);
        Assert.Equal((0m, 360m), (await StockAt(store), await StockAt(run.Feed)));
        await hub.ProductionRun_FinishBatchAsync(run.Id, run.BatchId);

        await hub.ProductionRun_FinalizeProductionRunAsync(run.Id, returnAllReplenishments: true);

        Assert.Equal((360m, 0m), (await StockAt(store), await StockAt(run.Feed)));
        await run.Client.DisconnectAsync();
    }
}
