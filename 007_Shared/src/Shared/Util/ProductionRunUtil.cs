using Shared.Common.Entities;

namespace Shared.Util;

/// <summary>
/// Include paths for loading a production run with everything its model and the run operations read.
/// </summary>
public static class ProductionRunUtil
{
    private const string Products = nameof(ProductionRun.ProductionRunProducts);
    private const string Supplies = nameof(ProductionRun.ProductionRunSupplies);
    private const string Batches = nameof(ProductionRun.ProductionBatches);

    /// <summary>
    /// Includes to be used *when fetching* entity for production run operations: grader (with its
    /// production run includes), locations, status, products (with product, BOM lines, packagings
    /// and their lines, state, batches and boxes), supplies (with producer site, system, supplier,
    /// lot, pavillion, status and batches) and production batches.
    /// </summary>
    public static string[] Includes =>
    [
        nameof(ProductionRun.EggGrader),
        .. EggGraderUtil.ProductionRunIncludes.Select(i => $"{nameof(ProductionRun.EggGrader)}.{i}"),
        nameof(ProductionRun.PackingCenterLocation),
        nameof(ProductionRun.OriginLocation),
        nameof(ProductionRun.DestinationLocation),
        nameof(ProductionRun.ProductionRunStatus),
        Products,
        $"{Products}.{nameof(ProductionRunProduct.Product)}",
        .. ProductUtil.ProductionRunIncludes.Select(i => $"{Products}.{nameof(ProductionRunProduct.Product)}.{i}"),
        $"{Products}.{nameof(ProductionRunProduct.BOM)}",
        $"{Products}.{nameof(ProductionRunProduct.BOM)}.{nameof(BOM.Lines)}",
        $"{Products}.{nameof(ProductionRunProduct.BOM)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}",
        $"{Products}.{nameof(ProductionRunProduct.BOM)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}.{nameof(Product.ProductType)}",
        $"{Products}.{nameof(ProductionRunProduct.BOM)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}.{nameof(Product.UOM)}",
        $"{Products}.{nameof(ProductionRunProduct.BOM)}.{nameof(BOM.Lines)}.{nameof(BOMLine.UOM)}",
        $"{Products}.{nameof(ProductionRunProduct.ProductPackaging)}",
        .. PackagingLineIncludes.Select(i => $"{Products}.{nameof(ProductionRunProduct.ProductPackaging)}.{i}"),
        $"{Products}.{nameof(ProductionRunProduct.NextProductPackaging)}",
        .. PackagingLineIncludes.Select(i => $"{Products}.{nameof(ProductionRunProduct.NextProductPackaging)}.{i}"),
        $"{Products}.{nameof(ProductionRunProduct.ProductionState)}",
        $"{Products}.{nameof(ProductionRunProduct.ProductionRunProductBatches)}",
        $"{Products}.{nameof(ProductionRunProduct.ProductionRunProductBatches)}.{nameof(ProductionRunProductBatch.ProductionRunBoxes)}",
        Supplies,
        $"{Supplies}.{nameof(ProductionRunSupply.EggProducerSite)}",
        $"{Supplies}.{nameof(ProductionRunSupply.EggProducerSite)}.{nameof(EggProducerSite.EggProductionSystem)}",
        $"{Supplies}.{nameof(ProductionRunSupply.EggProductionSystem)}",
        $"{Supplies}.{nameof(ProductionRunSupply.Supplier)}",
        $"{Supplies}.{nameof(ProductionRunSupply.Lot)}",
        $"{Supplies}.{nameof(ProductionRunSupply.Pavillion)}",
        $"{Supplies}.{nameof(ProductionRunSupply.ProductionRunSupplyStatus)}",
        $"{Supplies}.{nameof(ProductionRunSupply.ProductionRunSupplyBatches)}",
        Batches,
        .. ProductionBatchUtil.Includes.Select(i => $"{Batches}.{i}"),
    ];

    /// <summary>
    /// A packaging's lines with the product type, unit and stock tracking the replenishments read.
    /// </summary>
    private static string[] PackagingLineIncludes =>
    [
        nameof(ProductPackaging.ProductPackagingLines),
        $"{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}",
        $"{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}.{nameof(Product.ProductType)}",
        $"{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}.{nameof(Product.UOM)}",
        $"{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}.{nameof(Product.StockTrackingType)}",
    ];
}
