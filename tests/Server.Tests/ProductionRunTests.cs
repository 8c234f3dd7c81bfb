using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Util;

namespace Server.Tests;

/// <summary>
/// A production run through the hub: saved, supplied, a product started on the grader's lanes and
/// one box confirmed by hand.
/// </summary>
[Collection("server")]
public class ProductionRunTests(ServerFixture server)
{
    [Fact]
    public async Task RunFromStartToAManuallyConfirmedBox()
    {
        var unit = new UOM { Id = UOM.BaseUnitId, Name = "Unidade", Abbreviation = "un", Factor = 1, IsActive = true };
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "pr-pc", Name = "Centro", HasStock = true };
        var packingCentre = new Location { Id = Guid.NewGuid(), Code = "PR-PC", Name = "Centro", TypeId = locationType.Id, IsActive = true, PackingCentreCode = "PT01" };
        var graderType = new EggGraderType { Id = Guid.NewGuid(), Code = "pr-grader", Name = "Classificadora" };
        var grader = new EggGrader { Id = Guid.NewGuid(), Code = "PR-G1", Name = "G1", EggGraderTypeId = graderType.Id, PackingCenterLocationId = packingCentre.Id, NumTracks = 2, NumEggGraderLanes = 2, TrackGroupLaneMappingStr = "1,2" };
        var series = new Series { Id = Guid.NewGuid(), Code = "PR", Name = "Produção", IsActive = true };
        var screen = new TerminalScreen { Id = Guid.NewGuid(), Code = TerminalScreen.ProductionCode, Name = "Produção", IsActive = true };
        var template = new TerminalTemplate { Id = Guid.NewGuid(), Name = "Produção" };
        var terminal = new Terminal { Id = Guid.NewGuid(), Name = "Terminal G1", Code = "PR-T1", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = template.Id, SeriesId = series.Id, EggGraderId = grader.Id, TradeLotCodeAlgorithmKey = "draralix_new" };
        var system = new EggProductionSystem { Id = Guid.NewGuid(), Code = 9, Name = "Solo" };
        var site = new EggProducerSite { Id = Guid.NewGuid(), Code = "2PT0001", AltCode = "", EggProductionSystemId = system.Id, IsActive = true };
        var productType = new ProductType { Id = Guid.NewGuid(), Code = "pr-egg", Name = "Ovo", LotTypeId = LotType.FinishedProductId };
        var rawEggType = new ProductType { Id = Guid.NewGuid(), Code = "rawegg", Name = "Ovo cru" };
        var tracking = new StockTrackingType { Id = Guid.NewGuid(), Code = "pr-lot", Name = "Lote" };
        var product = new Product { Id = Guid.NewGuid(), Name = "Ovos M", Reference = "PR-M", AltReference = "", Barcode = "", GTIN = "", UOMId = unit.Id, ProductTypeId = productType.Id, StockTrackingTypeId = tracking.Id, IsActive = true };
        var bom = new BOM { Id = Guid.NewGuid(), Name = "Ovos M", ProductId = product.Id!.Value, BaseQuantity = 1, IsActive = true, JalmeRelPackagingTemplateCode = "" };
        var packaging = new ProductPackaging { Id = Guid.NewGuid(), ProductId = product.Id, UOMId = unit.Id, Name = "Caixa", Quantity = 1, GTIN = "05601234000018", AltReference = "" };
        var inProgress = new ProductionRunStatus { Id = Guid.NewGuid(), Code = ProductionRunStatus.InProgress, Name = "Em curso" };
        var active = new ProductionRunSupplyStatus { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Active, Name = "Ativo", Color = "" };
        var waiting = new ProductionRunSupplyStatus { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Waiting, Name = "Em espera", Color = "" };
        server.Seed(unit, locationType, packingCentre, graderType, grader, series, screen, template,
            new TerminalTemplateScreen { TerminalTemplateId = template.Id, TerminalScreenId = screen.Id }, terminal, system, site,
            productType, rawEggType, tracking, product, bom, packaging, inProgress, active, waiting,
            new ProductionState { Id = ProductionState.DraftId, Code = ProductionState.DraftCode, Name = "Rascunho", Color = "" },
            new ProductionState { Id = ProductionState.InProgressId, Code = ProductionState.InProgressCode, Name = "Em curso", Color = "" },
            new ProductionState { Id = ProductionState.StoppedId, Code = ProductionState.StoppedCode, Name = "Parado", Color = "" });
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;

        var centre = await hub.Location_FindByIdAsync(packingCentre.Id!.Value);
        var runId = await hub.ProductionRun_SaveAsync(new ProductionRun
        {
            Date = DateTime.Today,
            EggGrader = await hub.EggGrader_FindByIdAsync(grader.Id!.Value),
            PackingCenterLocation = centre, OriginLocation = centre, DestinationLocation = centre,
            ProductionRunStatus = (await hub.ProductionRunStatus_GetAllAsync()).Single(s => s.Code == ProductionRunStatus.InProgress),
        });
        await hub.ProductionRun_AddSupplyAsync(runId, new ProductionRunSupply
        {
            TracksStr = "1,2", LayDate = DateTime.Today.AddDays(-1), InfeedTypeCode = InfeedTypeCode.Direct, Quantity = 1000,
            EggProducerSite = await hub.EggProducerSite_FindByIdAsync(site.Id!.Value), EggProducerCode = site.Code,
            EggProductionSystem = (await hub.EggProductionSystem_GetAllAsync()).Single(s => s.Id == system.Id),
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
        var runProduct = Assert.Single(run!.ProductionRunProducts!);
        var batch = Assert.Single(run.ProductionBatches!);
        await hub.ProductionRun_StartProductAsync(runId, runProduct.Id!.Value);

        var boxCode = await hub.ProductionRun_ConfirmBoxManualAsync(runId, batch.Id!.Value, packaging.GTIN);

        Assert.Equal("910000001", boxCode);
        run = await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes);
        Assert.Equal(1m, Assert.Single(run!.ProductionRunProducts!).Quantity);
        await client.DisconnectAsync();
    }
}
