/*
 * Builds the list of materials a production run needs at its origin location, pairing each need
 * with the stock levels that can cover it. CalculateReplenishmentsAsync reads stock levels,
 * product types and raw egg products from the injected services. It then creates one replenishment
 * per product and egg producer code for raw egg supplies, BOM packing material, current packaging
 * lines and next packaging lines. Optionally it also lists leftover stock that no need uses.
 * GetOrCreateProductionReplenishment merges repeated needs into one entry.
 * HasNecessaryReplenishmentsAsync reduces the list to a yes or no check on stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.Common.Services;

public class ProductionReplenishmentService
{
    private readonly IInventoryService _inventoryService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;

    public ProductionReplenishmentService(IInventoryService inventoryService, IProductService productService, IProductTypeService productTypeService)
    {
        _inventoryService = inventoryService;
        _productService = productService;
        _productTypeService = productTypeService;
    }

    /// <summary>
    /// Returns true when every replenishment marked required has positive stock, and also when
    /// there are none, since All is true on an empty sequence. Auto consumables and unneeded stock
    /// are left out of the calculation, so every entry checked here comes from an actual need.
    /// </summary>
    public async Task<bool> HasNecessaryReplenishmentsAsync(ProductionRunModel productionRunModel, Guid productionRunProductId, bool includeNextPackaging = false)
    {
        return (await CalculateReplenishmentsAsync(productionRunModel,
            productionRunProductId,
            includeNextPackaging,
            false,
            false
        )).Where(r => r.IsRequired).All(r => r.Stock > 0);
    }

    /// <summary>
    /// Finds the production run products fed by a supply: the supply's tracks are mapped to grader
    /// lanes, and any product with an Id whose lanes overlap those lanes is returned once. The
    /// caller must already have checked that EggGrader is set.
    /// </summary>
    private static IReadOnlyCollection<Guid> GetAssociatedProductionRunProductIds(
        ProductionRunModel productionRunModel,
        ProductionRunSupplyModel productionRunSupply,
        IEnumerable<ProductionRunProductModel> productionRunProducts)
    {
        HashSet<int> supplyLanes = productionRunModel.EggGrader!.TrackLaneMappings
            .Where(kvp => productionRunSupply.Tracks.Contains(kvp.Key))
            .SelectMany(kvp => kvp.Value)
            .ToHashSet();

        return productionRunProducts
            .Where(prp => prp.Id.HasValue && prp.Lanes.Intersect(supplyLanes).Any())
            .Select(prp => prp.Id!.Value).Distinct().ToArray();
    }

    /// <summary>
    /// Throws if the grader is missing, has no track mappings, or the given product id is not in
    /// the run. With a product id, only tracks sharing a lane with that product are considered, so
    /// a product whose lanes match no track yields no raw egg entries.
    /// </summary>
    public async Task<List<ProductionReplenishmentModel>> CalculateReplenishmentsAsync(
        ProductionRunModel productionRunModel,
        Guid? productionRunProductId = null,
        bool includeNextPackaging = false,
        bool includeAutoConsumables = false,
        bool includeUnnecessaryStock = false)
    {
        if (productionRunModel.EggGrader == null)
        {
            throw new ArgumentException("ProductionRunModel must have an EggGrader defined.");
        }

        var zones = productionRunModel.EggGrader.TrackLaneMappings.Select(kvp => kvp.Key).ToList();
        if (!zones.Any())
        {
            throw new Exception("EggGrader does not have any TrackGroupLaneMappings defined.");
        }

        // If a production run product is specified, only use its lanes to calculate replenishments
        if (productionRunProductId.HasValue)
        {
            var productionRunProduct = productionRunModel.ProductionRunProducts
                .FirstOrDefault(prp => prp.Id == productionRunProductId);
            if (productionRunProduct == null)
            {
                throw new ArgumentException("ProductionRunProduct with the specified ID not found in ProductionRunModel.");
            }

            // For example, if track T1 maps to lanes 1 and 2, track T2 maps to lane 3, and the
            // product uses lane 2, only T1 stays in zones.
            zones = productionRunModel.EggGrader.TrackLaneMappings
                .Where(kvp => kvp.Value.Intersect(productionRunProduct.Lanes).Any())
                .Select(kvp => kvp.Key)
                .ToList();
        }

        var productTypes = await _productTypeService.GetAllAsync();
        // First throws if no product type has this code.
        var rawEggProductType = productTypes.First(pt => pt.Code == "rawegg");

        // Start by creating a list of all available stock levels for the origin location
        var replenishments = new List<ProductionReplenishmentModel>();
        var availableStocks =
            await _inventoryService.GetStockLevelsAsync(new InventoryFilter { HasHandlingUnit = true, LocationIds = [productionRunModel.OriginLocation.Id!.Value] });
        // Sorting by LastEnteredAt before grouping keeps each product's stock list, and so each
        // replenishment's lines, in order from oldest to newest entry. Grouping keeps only levels
        // with stock available.
        availableStocks = availableStocks.OrderBy(x => x.LastEnteredAt).ToList();
        var availableStocksByProductId = availableStocks
            .Where(sl => sl.Available > 0)
            .GroupBy(sl => sl.Product.Id!.Value)
            .ToDictionary(g => g.Key, g => g.ToList());

        // Iterate over each production run supply and create raw egg replenishment models
        var productionRunSupplies = productionRunModel.ProductionRunSupplies.Where(x => x.InfeedTypeCode != InfeedTypeCode.Accumulator && x.Tracks.Intersect(zones).Any());
        var eggProductionSystemIds = productionRunSupplies.Select(x => x.EggProductionSystem.Id!.Value).Distinct().ToList();
        // Fetches grade A raw egg products for the supplies' egg production systems, grouped by
        // system, so each supply can look up its product.
        var rawEggsByEggProductionSystem = (await _productService.GetAllAsync(
                null,
                new ProductFilter { ProductTypeIds = [rawEggProductType.Id!.Value], EggGradeId = EggGrade.AId, EggProductionSystemIds = eggProductionSystemIds },
                ProductUtil.MinimalIncludes,
                false))
            .GroupBy(x => x.EggProductionSystem.Id!.Value)
            .ToDictionary(g => g.Key, g => g.ToList());
        var productionRunProducts = productionRunModel.ActiveProductionRunProducts.ToList();
        if (productionRunProductId.HasValue)
        {
            productionRunProducts = productionRunProducts.Where(prp => prp.Id == productionRunProductId).ToList();
        }

        foreach (var productionRunSupply in productionRunSupplies)
        {
            // A supply gets an entry only when a raw egg product exists for its production system
            // and it has a producer site.
            if (rawEggsByEggProductionSystem.TryGetValue(productionRunSupply.EggProductionSystem.Id!.Value, out var matchingRawEggProducts)
                && productionRunSupply.EggProducerSite != null)
            {
                // Get the products associated with this production run supply
                var associatedProductionRunProductIds = GetAssociatedProductionRunProductIds(productionRunModel, productionRunSupply, productionRunProducts);

                // When several raw egg products share a production system, only the first is used.
                var product = matchingRawEggProducts.First();
                var availableStockLevels = availableStocksByProductId.TryGetValue(product.Id!.Value, out var sls) ? sls : [];
                // Raw egg stock is narrowed to lots from this supply's producer, so two supplies
                // from different producers get separate entries for the same product.
                availableStockLevels = availableStockLevels.Where(x => x.Lot != null && x.Lot.EggProducerCode == productionRunSupply.EggProducerSite.Code).ToList();
                // A running-low threshold of 0 means raw egg entries are never flagged as running
                // low.
                var replenishment = GetOrCreateProductionReplenishment(replenishments, product, productionRunSupply.EggProducerSite.Code,
                    availableStockLevels, true, 0);
                replenishment.ProductionRunSupplyIds.Add(productionRunSupply.Id!.Value);
                foreach (var associatedProductionRunProductId in associatedProductionRunProductIds)
                {
                    replenishment.ProductionRunProductIds.Add(associatedProductionRunProductId);
                }

                replenishment.Quantity += 0;
            }
        }

        foreach (var productionRunProduct in productionRunProducts)
        {
            if (productionRunProduct.Product == null)
            {
                continue;
            }

            // Running-low thresholds below are the line quantity times the packaging quantity
            // times this factor.
            var standardizedPackageSize = new decimal(20);
            // Without packaging the product counts as a single unit.
            var packagingQuantity = productionRunProduct.ProductPackaging == null ? 1 : productionRunProduct.ProductPackaging.Quantity;

            if (productionRunProduct.BOM?.Lines != null && productionRunProduct.BOM.Lines.Count > 0)
            {
                foreach (var bomLine in productionRunProduct.BOM.Lines)
                {
                    var product = bomLine.Product;
                    // Only packing material from the BOM is tracked.
                    if (product.ProductType.Code != "packingmaterial")
                    {
                        continue;
                    }

                    var availableStockLevels = availableStocksByProductId.TryGetValue(product.Id!.Value, out var sls) ? sls : [];
                    // For example, a BOM line quantity of 2 with packaging quantity 6 gives a
                    // threshold of 2 × 6 × 20 = 240, so available stock of 100 marks the entry as
                    // running low.
                    var requiredQuantity = bomLine.ProductQuantity * packagingQuantity * standardizedPackageSize;
                    var replenishment = GetOrCreateProductionReplenishment(replenishments, product, string.Empty,
                        availableStockLevels, true, requiredQuantity);

                    replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
                    // The needed quantity grows with planned output: BOM quantity × packaging
                    // quantity × planned quantity, summed over every product that uses this
                    // material.
                    replenishment.Quantity += bomLine.ProductQuantity * (productionRunProduct.ProductPackaging?.Quantity ?? 1) *
                                              productionRunProduct.PlannedQuantity;
                }
            }

            if (productionRunProduct.ProductPackaging?.ProductPackagingLines != null &&
                productionRunProduct.ProductPackaging.ProductPackagingLines.Count > 0)
            {
                foreach (var productPackagingLine in productionRunProduct.ProductPackaging.ProductPackagingLines)
                {
                    var product = productPackagingLine.Product;
                    // Lines are kept for packing material, lot-tracked consumables, and other
                    // consumables only when includeAutoConsumables is true; && binds tighter than
                    // || here.
                    if (product.ProductType.Code != "packingmaterial" && (product.ProductType.Code != "consumable" || product.StockTrackingType.Code != "lot" &&
                                                                          !includeAutoConsumables))
                    {
                        continue;
                    }

                    var availableStockLevels = availableStocksByProductId.TryGetValue(product.Id!.Value, out var sls) ? sls : [];
                    var requiredQuantity = productPackagingLine.Quantity * packagingQuantity * standardizedPackageSize;
                    var replenishment = GetOrCreateProductionReplenishment(replenishments, product, string.Empty,
                        availableStockLevels, true, requiredQuantity);
                    replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
                    // Unlike BOM lines, packaging line quantity is multiplied only by the planned
                    // quantity.
                    replenishment.Quantity += productPackagingLine.Quantity * productionRunProduct.PlannedQuantity;
                }
            }

            // If not showing replenishments for a specific product, or when requested, add all product packaging lines for the next packaging
            if ((productionRunProductId == null || includeNextPackaging) && productionRunProduct.NextProductPackaging != null &&
                productionRunProduct.NextProductPackaging.ProductPackagingLines != null &&
                productionRunProduct.NextProductPackaging.ProductPackagingLines.Count > 0)
            {
                foreach (var productPackagingLine in productionRunProduct.NextProductPackaging.ProductPackagingLines)
                {
                    var product = productPackagingLine.Product;
                    if (product.ProductType.Code != "packingmaterial")
                    {
                        continue;
                    }

                    var availableStockLevels = availableStocksByProductId.TryGetValue(product.Id!.Value, out var sls) ? sls : [];
                    var replenishment = GetOrCreateProductionReplenishment(replenishments, product, string.Empty,
                        availableStockLevels, true, 0);
                    replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
                    replenishment.Quantity += productPackagingLine.Quantity * productionRunProduct.PlannedQuantity;
                }
            }
        }

        // Add any stock levels that are not part of the required replenishments
        if (includeUnnecessaryStock)
        {
            // Keys mirror the replenishment keys: product id plus producer code, with empty string
            // standing in for no code.
            var bomProducts = new HashSet<(Guid ProductId, string EggProducerCode)>(replenishments.Select(r =>
                (r.Product.Id!.Value, r.EggProducerCode ?? string.Empty)));

            // Regrouping all available stock by product and lot producer code finds stock that
            // matches no computed entry, such as raw egg lots from producers not in this run.
            var unnecessarySls = availableStocks
                .Where(sl => sl.Available > 0)
                .GroupBy(sl => (ProductId: sl.Product.Id!.Value, EggProducerCode: sl.Lot?.EggProducerCode ?? string.Empty))
                .ToDictionary(g => g.Key, g => g.ToList());
            foreach (var kvp in unnecessarySls)
            {
                var key = kvp.Key;
                var sls = kvp.Value;
                if (!bomProducts.Contains(key) && sls.Count > 0)
                {
                    var product = sls.First().Product;
                    // Leftover entries are marked not required, and their stock is the sum of the
                    // group's available amounts. The unit comes from the first stock level rather
                    // than from the product.
                    var replenishment = new ProductionReplenishmentModel
                    {
                        IsRequired = false,
                        IsAutoConsumable = product.ProductTypeId == ProductType.ConsumableId && product.StockTrackingTypeId != StockTrackingType.LotId,
                        Product = product,
                        EggProducerCode = key.EggProducerCode,
                        Quantity = 0,
                        Stock = sls.Sum(sl => sl.Available),
                        Uom = sls.First().UOM,
                        IsRunningLow = false
                    };

                    foreach (var stockLevel in sls)
                    {
                        replenishment.Lines.Add(new ProductionReplenishmentLineModel { Parent = replenishment, StockLevel = stockLevel });
                    }

                    replenishments.Add(replenishment);
                }
            }
        }

        return replenishments;
    }

    /// <summary>
    /// Looks up an entry by product id and producer code, and creates one only when none exists.
    /// Stock, lines and the running-low flag are set only at creation. A later call with other
    /// stock levels or a higher threshold returns the existing entry unchanged, so the first caller
    /// decides these values. Callers add their own quantity and ids afterwards.
    /// </summary>
    protected static ProductionReplenishmentModel GetOrCreateProductionReplenishment(
        List<ProductionReplenishmentModel> replenishments, Product product, string eggProducerCode,
        List<StockLevel> availableStockLevels, bool isRequired, decimal runningLowQuantity)
    {
        var replenishment = replenishments.FirstOrDefault(r =>
            r.Product.Id == product.Id &&
            r.EggProducerCode == eggProducerCode // Comparing both Product.Id and Lot.EggProducerCode
        );

        if (replenishment == null)
        {
            replenishment = new ProductionReplenishmentModel
            {
                IsRequired = isRequired,
                IsAutoConsumable = product.ProductTypeId == ProductType.ConsumableId && product.StockTrackingTypeId != StockTrackingType.LotId,
                Product = product,
                EggProducerCode = eggProducerCode,
                Quantity = 0,
                Stock = 0,
                Uom = product.UOM,
                IsRunningLow = false
            };

            // Stock is the total available over the given levels, each also kept as a line that
            // points back to its parent.
            foreach (var stockLevel in availableStockLevels)
            {
                replenishment.Stock += stockLevel.Available;
                var replenishmentAvailableStock = new ProductionReplenishmentLineModel { Parent = replenishment, StockLevel = stockLevel };
                replenishment.Lines.Add(replenishmentAvailableStock);
            }

            // A threshold of 0 turns the check off. Otherwise, stock of 239 against a threshold of
            // 240 sets the flag, and stock of 240 does not.
            if (runningLowQuantity > 0 && replenishment.Stock < runningLowQuantity)
            {
                replenishment.IsRunningLow = true;
            }

            replenishments.Add(replenishment);
        }

        return replenishment;
    }
}
