using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Util;

namespace Server.Tests;

/// <summary>
/// A production run through the hub on a new database, with the grader, its terminal and the product
/// added through the hub and the reference rows the migrations seed: saved, supplied, a product
/// started on the grader's lanes and one box confirmed by hand.
/// </summary>
[Collection("server")]
public class ProductionRunTests(ServerFixture server)
{
    [Fact]
    public async Task RunFromStartToAManuallyConfirmedBox()
    {
        var (client, _) = await server.ConnectAsync();
        var hub = client.Hub;
        var siteId = await hub.Location_AddAsync(new Location { Code = "PR-SITE", Name = "Instalação", IsActive = true,
            Type = (await hub.LocationType_GetAllAsync()).Single(t => t.IsRoot), Country = (await hub.Country_GetAllAsync()).Single(c => c.Iso2 == "PT") });
        var centreId = await hub.Location_AddAsync(new Location { Code = "PR-PC", Name = "Centro", TypeId = LocationType.PackingCentreId, ParentId = siteId, IsActive = true, PackingCentreCode = "PT01" });
        var seriesId = await hub.Series_AddAsync(new Series { Code = "PR", Name = "Produção", IsActive = true });
        var graderId = await hub.EggGrader_AddAsync(new EggGrader { Code = "PR-G1", Name = "G1", EggGraderTypeId = EggGraderType.MobaId, PackingCenterLocationId = centreId, NumTracks = 2, NumEggGraderLanes = 2, TrackGroupLaneMappingStr = "1,2" });
        var templateId = await hub.TerminalTemplate_AddAsync(new TerminalTemplate { Name = "Produção",
            TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreen = (await hub.TerminalScreen_GetAllAsync()).Single(s => s.Code == TerminalScreen.ProductionCode) }] });
        await hub.Terminal_AddAsync(new Terminal { Name = "Terminal G1", Code = "PR-T1", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = templateId, SeriesId = seriesId, EggGraderId = graderId, TradeLotCodeAlgorithmKey = "draralix_new" });
        var producerSiteId = await hub.EggProducerSite_SaveAsync(new EggProducerSite { Code = "2PT0001", AltCode = "", EggProductionSystemId = EggProductionSystem.BarnId, IsActive = true });
        var gtin = "05601234000018";
        var productId = await hub.Product_AddAsync(new Product { Name = "Ovos M", Reference = "PR-M", AltReference = "", Barcode = "", GTIN = "", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true,
            ProductPackagings = [new ProductPackaging { UOMId = UOM.BaseUnitId, Name = "Caixa", Quantity = 1, GTIN = gtin, AltReference = "" }] });
        var bomId = await hub.BOM_AddAsync(new BOM { Name = "Ovos M", ProductId = productId, BaseQuantity = 1, IsActive = true, JalmeRelPackagingTemplateCode = "" });

        var centre = await hub.Location_FindByIdAsync(centreId);
        var runId = await hub.ProductionRun_SaveAsync(new ProductionRun
        {
            Date = DateTime.Today,
            EggGrader = await hub.EggGrader_FindByIdAsync(graderId),
            PackingCenterLocation = centre, OriginLocation = centre, DestinationLocation = centre,
            ProductionRunStatus = (await hub.ProductionRunStatus_GetAllAsync()).Single(s => s.Code == ProductionRunStatus.InProgress),
        });
        await hub.ProductionRun_AddSupplyAsync(runId, new ProductionRunSupply
        {
            TracksStr = "1,2", LayDate = DateTime.Today.AddDays(-1), InfeedTypeCode = InfeedTypeCode.Direct, Quantity = 1000,
            EggProducerSite = await hub.EggProducerSite_FindByIdAsync(producerSiteId), EggProducerCode = "2PT0001",
            EggProductionSystem = (await hub.EggProductionSystem_GetAllAsync()).Single(s => s.Id == EggProductionSystem.BarnId),
            ProductionRunSupplyStatus = (await hub.ProductionRunSupplyStatus_GetAllAsync()).Single(s => s.Code == ProductionRunSupplyStatus.Waiting),
        });
        var supplyId = Assert.Single((await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes))!.ProductionRunSupplies!).Id!.Value;
        await hub.ProductionRun_ActivateSupplyAsync(runId, supplyId);
        await hub.ProductionRun_AddProductAsync(runId, new ProductionRunProduct
        {
            Product = await hub.Product_FindByIdAsync(productId), BOM = await hub.BOM_FindByIdAsync(bomId),
            ProductPackaging = (await hub.ProductPackaging_GetAllAsync()).Single(p => p.GTIN == gtin),
            ProductionState = (await hub.ProductionState_GetAllAsync()).Single(s => s.Code == ProductionState.DraftCode),
            LanesStr = "1,2", PlannedQuantity = 10, BestBeforeDate = DateTime.Today.AddDays(27),
        });
        var run = await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes);
        var runProduct = Assert.Single(run!.ProductionRunProducts!);
        var batch = Assert.Single(run.ProductionBatches!);
        await hub.ProductionRun_StartProductAsync(runId, runProduct.Id!.Value);

        var boxCode = await hub.ProductionRun_ConfirmBoxManualAsync(runId, batch.Id!.Value, gtin);

        Assert.Equal("910000001", boxCode);
        run = await hub.ProductionRun_FindByIdAsync(runId, ProductionRunUtil.Includes);
        Assert.Equal(1m, Assert.Single(run!.ProductionRunProducts!).Quantity);
        await client.DisconnectAsync();
    }
}
