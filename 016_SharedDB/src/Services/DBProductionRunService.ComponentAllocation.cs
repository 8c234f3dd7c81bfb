/*
 * Builds the component side of a production batch document: egg inputs and packing materials
 * become component document lines, each with allocations that record where the material comes from
 * and which output lot it feeds. Raw-egg quantity is shared evenly across every contributing
 * source, then split across the product's egg sizes. The sources are accumulator infeed supplies
 * on the product's grader tracks plus raw-egg replenishments. Packing materials come from BOM
 * lines or product packaging lines, sourced from the first matching replenishment's first stock
 * level when one exists. Each path reuses an existing line and allocation when its key matches, so
 * repeated calls add quantity to the same records instead of creating duplicates.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Extensions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Services
{
    public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
    {
        /// <summary>
        /// Distributes the RawEgg packaging quantity equally among all DocumentSupplies,
        /// creating an egg-input component document line per DocumentSupply. Each DocumentSupply can
        /// contribute with one valid lane within the ProductionLot lanes (considering the egg grader track
        /// mapping), and handles the combination of multiple egg sizes.
        /// </summary>
        private async Task AllocateEggInputsAsync(ProductionRunModel productionRunModel, ProductionRunProductModel productionRunProduct, DocumentModel productionBatchDocument, ProductionBatchModel currentProductionBatch, IEnumerable<ProductionReplenishmentModel> replenishments, UOM baseUnitUom, Location productionLocation, decimal componentQuantity, Lot productionLot)
        {
            // Raw-egg replenishments are both a source of allocations below and part of the
            // divisor, so they are materialised once here.
            var rawEggReplenishments = replenishments.Where(r => r.Product.ProductType.Code == "rawegg").ToList();
            int rawEggDiv = rawEggReplenishments.Count;
            if (productionRunModel.EggGrader == null) throw new ArgumentException("ProductionRunModel must have an EggGrader defined.");
            // A grader track counts as a zone when any of its mapped lanes is also a lane of this
            // product; for example mappings {1:[1,2], 2:[3,4]} with product lanes [2] give zones
            // [1].
            List<int> zones = productionRunModel.EggGrader.TrackLaneMappings.Where(kvp => kvp.Value.Intersect(productionRunProduct.Lanes).Any()).Select(kvp => kvp.Key).ToList();
            if (!zones.Any()) throw new Exception("EggGrader does not have any TrackGroupLaneMappings defined.");
            // Each source's share is split again across these sizes; with no mapped sizes the
            // inner loops never run and nothing is allocated.
            IEnumerable<EggSize> eggSizes = productionLot.Product.ProductEggSizeMappings.Select(x => x.EggSize);

            // A null supply list becomes empty, and only supplies whose status code is active take
            // part.
            var productionRunSupplies = productionRunModel.ProductionRunSupplies?.Where(s => s.ProductionRunSupplyStatus.Code == "active") ?? [];
            // The divisor must hold the full number of sources before the first share is added, so
            // it is counted here with the same two tests the loop uses to skip supplies. Both
            // loops below reach their division only for an item included in this count, so
            // rawEggDiv is at least one there.
            rawEggDiv += productionRunSupplies.Count(s => s.Tracks.Intersect(zones).Any() && s.InfeedTypeCode == InfeedTypeCode.Accumulator);
            foreach (var productionRunSupply in productionRunSupplies)
            {
                if (!productionRunSupply.Tracks.Intersect(zones).Any()) continue;

                // Only accumulator infeeds can contribute with egg inputs.
                if (productionRunSupply.InfeedTypeCode != InfeedTypeCode.Accumulator) continue;
                // Checked after the zone and infeed filters, so a missing pavillion only fails for
                // an accumulator supply on a matching track; the pavillion becomes the
                // allocation's origin location.
                if (productionRunSupply.Pavillion == null) throw new Exception("Pavillion is required for Accumulator infeed type.");

                // Lets find the product for this infeed type.
                var productFilter = new ProductFilter() { IsActive = true };
                // The product is looked up by raw-egg type, the supply's egg production system and
                // grade A; Id!.Value throws if the system has no id.
                productFilter.ProductTypeIds = [ProductType.RawEggId];
                productFilter.EggProductionSystemIds = [productionRunSupply.EggProductionSystem.Id!.Value];
                productFilter.EggGradeId = EggGrade.AId;
                var products = await _productService.GetAllAsync(includes: ProductUtil.MinimalIncludes, filter: productFilter);
                // Zero matches and several matches both abort the whole allocation, including any
                // shares already added for earlier supplies in this call.
                if (products.Count() != 1) throw new Exception("There should be exactly one product for the given EggProductionSystem and ProductType.");

                // Find the hatchery lot type.
                LotType? lotType = await _lotTypeService.FindByIdAsync(LotType.RawEggId);
                if (lotType == null) throw new Exception("Hatchery Lot Type not found.");

                // create lot for the given hatchery supply...
                Product product = products.First();
                // A new lot object is built for every supply on each call, dated today, from the
                // batch document's series and the supply's producer site code.
                Lot lot = LotUtil.CreateHatcheryLot(lotType, productionBatchDocument.Series, product, DateTime.Today, productionRunSupply.EggProductionSystem, productionRunSupply.EggProducerSite.Code);

                // Create document line for the given component.
                DocumentLineModel componentLine = GetOrCreateEggInputComponentLine(productionBatchDocument, product, baseUnitUom);

                // Create document line allocation for each egg size.
                foreach (EggSize eggSize in eggSizes)
                {
                    // Because the lot is freshly built, an existing allocation is found by the
                    // lot's lay date, production system and producer code rather than by lot
                    // identity, together with product, pavillion, batch, egg size and output lot;
                    // this lets a repeated call add to the earlier allocation when those values
                    // agree.
                    DocumentLineAllocationModel? allocation = componentLine.DocumentLineAllocations.FirstOrDefault(dla =>
                        dla.Lot != null &&
                        dla.Lot.LayDate == lot.LayDate &&
                        dla.Lot.EggProductionSystemId == lot.EggProductionSystem.Id &&
                        dla.Lot.EggProducerCode == lot.EggProducerCode &&
                        dla.ProductId == product.Id &&
                        dla.OriginLocationId == productionRunSupply.Pavillion.Id &&
                        dla.ProductionBatch.Id == currentProductionBatch.Id &&
                        dla.EggSizeId == eggSize.Id &&
                        dla.OutputLotId == productionLot.Id);

                    if (allocation == null)
                    {
                        // New allocations start at zero in the base unit, with numerator 1 and the
                        // product UOM factor, cast to long, as denominator.
                        DocumentLineAllocation newAllocation = new DocumentLineAllocation()
                        {
                            DocumentId = productionBatchDocument.Id.Value,
                            DocumentLineId = componentLine.Id,
                            Product = product,
                            ProductId = product.Id,
                            UOMId = UOM.BaseUnitId,
                            UOM = baseUnitUom,
                            UOMToMainNumerator = 1,
                            UOMToMainDenominator = (long)product.UOM.Factor,
                            Quantity = decimal.Zero,
                            Lot = lot,
                            LotId = lot?.Id,
                            OriginLocation = productionRunSupply.Pavillion,
                            DestinationLocation = productionLocation,
                            ProductionBatch = currentProductionBatch.GetEntity(),
                            EggSize = eggSize,
                            OutputLot = productionLot,
                            OutputLotId = productionLot.Id
                        };
                        Console.WriteLine("GetOrCreateEggInputComponentLine");
                        Console.WriteLine("UOM: " + newAllocation.UOM.Name);
                        allocation = new DocumentLineAllocationModel(newAllocation);
                        componentLine.DocumentLineAllocations.Add(allocation);
                    }

                    // Each source receives componentQuantity / rawEggDiv, spread evenly over the
                    // egg sizes: 120 with three sources and two sizes adds 20 to each allocation,
                    // 40 per source. Repeated calls add to what is already there.
                    allocation.Quantity += (componentQuantity / rawEggDiv) / eggSizes.Count();

                    // The line quantity is recomputed after every change so it stays in step with
                    // its allocations.
                    componentLine.RecalculateQuantity();
                }
            }

            // Process replenishments to contribute with egg inputs too.
            foreach (ProductionReplenishmentModel productionReplenishmentModel in rawEggReplenishments)
            {
                // A raw-egg replenishment with no lines stops the whole method with an exception.
                if (!productionReplenishmentModel.Lines.Any()) throw new Exception("Sem abastecimento");
                // Only the first line's stock level is used as the source, whatever other lines
                // the replenishment has.
                ProductionReplenishmentLineModel line = productionReplenishmentModel.Lines.First();
                StockLevel stockLevel = line.StockLevel;

                // Create document line for the given component.
                DocumentLineModel componentLine = GetOrCreateEggInputComponentLine(productionBatchDocument, stockLevel.Product, baseUnitUom);

                // Create document line allocation for each egg size.
                foreach (EggSize eggSize in eggSizes)
                {
                    // Here the stock level supplies a real lot, so matching uses the lot id
                    // together with handling unit, location, product, batch, egg size and output
                    // lot; a null handling unit matches only allocations whose handling unit id is
                    // null.
                    DocumentLineAllocationModel? allocation = componentLine.DocumentLineAllocations.FirstOrDefault(dla =>
                        dla.Lot != null &&
                        dla.Lot.Id == stockLevel.Lot.Id &&
                        dla.ProductId == stockLevel.Product.Id &&
                        dla.OriginHandlingUnitId == stockLevel.HandlingUnit?.Id &&
                        dla.OriginLocationId == stockLevel.Location.Id &&
                        dla.ProductionBatch.Id == currentProductionBatch.Id &&
                        dla.EggSizeId == eggSize.Id &&
                        dla.OutputLotId == productionLot.Id);

                    if (allocation == null)
                    {
                        // Unlike the supply path, the origin is the stock level's own location and
                        // handling unit.
                        DocumentLineAllocation newAllocation = new DocumentLineAllocation()
                        {
                            DocumentId = productionBatchDocument.Id.Value,
                            DocumentLineId = componentLine.Id,
                            Product = stockLevel.Product,
                            ProductId = stockLevel.Product.Id,
                            UOMId = UOM.BaseUnitId,
                            UOM = baseUnitUom,
                            UOMToMainNumerator = 1,
                            UOMToMainDenominator = (long)stockLevel.Product.UOM.Factor,
                            Quantity = decimal.Zero,
                            Lot = stockLevel.Lot,
                            LotId = stockLevel.Lot?.Id,
                            OriginHandlingUnit = stockLevel.HandlingUnit,
                            OriginLocation = stockLevel.Location,
                            DestinationLocation = productionLocation,
                            ProductionBatch = currentProductionBatch.GetEntity(),
                            EggSize = eggSize,
                            OutputLot = productionLot,
                            OutputLotId = productionLot.Id
                        };
                        allocation = new DocumentLineAllocationModel(newAllocation);
                        componentLine.DocumentLineAllocations.Add(allocation);
                    }

                    // Same share as in the supply loop, so replenishments and accumulator supplies
                    // receive equal parts of the component quantity.
                    allocation.Quantity += (componentQuantity / rawEggDiv) / eggSizes.Count();
                    componentLine.RecalculateQuantity();

                }
            }
        }

        /// <summary>
        /// Gets or creates a DocumentLine of type Component for the batch document.
        /// </summary>
        private DocumentLineModel GetOrCreateComponentLine(DocumentModel productionBatchDocument, Product product, decimal orderedQuantity)
        {
            // Lines are matched by Component type and product id only, so a document holds one
            // component line per product.
            var componentLine = productionBatchDocument.DocumentLines
                .Where(dl => dl.DocumentLineType == DocumentLineType.Component)
                .FirstOrDefault(cl => cl.Product?.Id == product.Id);

            if (componentLine == null)
            {
                // OrderedQuantity is set only when the line is created; a later call with a
                // different ordered quantity returns the existing line unchanged.
                componentLine = new DocumentLineModel(new DocumentLine()
                {
                    Product = product,
                    ProductId = product.Id,
                    DocumentLineType = DocumentLineType.Component,
                    OrderedQuantity = orderedQuantity,
                    Quantity = decimal.Zero,
                    DocumentId = productionBatchDocument.Id!.Value
                });

                // First throws if the new line offers no unit option matching the product's UOM.
                var uomOption = componentLine.UomOptions.First(u => u.Uom.Id == product.UOM.Id);
                componentLine.SelectedUomOption = uomOption;
                productionBatchDocument.DocumentLines.Add(componentLine);
            }

            return componentLine;
        }

        /// <summary>
        /// Adds each packing-material BOM line to the batch as a component line with one
        /// allocation, sourced from a matching replenishment when one exists.
        /// </summary>
        private void AllocateBomPackingMaterials(ProductionRunProductModel productionRunProduct, DocumentModel productionBatchDocument, ProductionBatchModel currentProductionBatch, IEnumerable<ProductionReplenishmentModel> replenishments, Location productionLocation, decimal packagingQuantity, Lot productionLot)
        {
            // A missing BOM or an empty line list leaves the document untouched.
            if (productionRunProduct.BOM?.Lines == null || productionRunProduct.BOM.Lines.Count == 0) return;

            foreach (var bomLine in productionRunProduct.BOM.Lines)
            {
                var bomItem = bomLine.Product;
                // BOM items of any other product type are skipped here.
                if (bomItem.ProductType.Code != "packingmaterial") continue;

                // Ordered quantity covers QuantityPlanned, while the allocation below grows only
                // by ProductQuantity * packagingQuantity per call: ProductQuantity 2,
                // packagingQuantity 6 and QuantityPlanned 10 give an ordered 120 and add 12 each
                // time.
                decimal componentQuantity = bomLine.ProductQuantity * packagingQuantity * productionBatchDocument.QuantityPlanned;
                var componentLine = GetOrCreateComponentLine(productionBatchDocument, bomItem, componentQuantity);

                // Find replenishment for this bom item
                var replenishment = replenishments.FirstOrDefault(r => r.Product.Id == bomItem.Id);
                // Only the first replenishment for the product and its first line are consulted;
                // without one, handling unit and lot stay null and the allocation is keyed on
                // nulls.
                StockLevel? stockLevel = replenishment?.Lines.FirstOrDefault()?.StockLevel;

                HandlingUnit? originHandlingUnit = null;
                Lot? lot = null;
                if (stockLevel != null)
                {
                    originHandlingUnit = stockLevel.HandlingUnit;
                    lot = stockLevel.Lot;
                }

                var componentAllocation = GetOrCreateComponentAllocation(componentLine, bomItem, productionBatchDocument, currentProductionBatch, productionLocation, originHandlingUnit, lot, productionLot);
                componentAllocation.Quantity += bomLine.ProductQuantity * packagingQuantity;

                componentLine.RecalculateQuantity();
            }
        }

        /// <summary>
        /// Same flow as the BOM path, driven by product packaging lines and without the packaging
        /// quantity multiplier.
        /// </summary>
        private void AllocatePackagingMaterials(ProductionRunProductModel productionRunProduct, DocumentModel productionBatchDocument, ProductionBatchModel currentProductionBatch, IEnumerable<ProductionReplenishmentModel> replenishments, Location productionLocation, Lot productionLot)
        {
            var productPackaging = productionRunProduct.ProductPackaging;
            if (productPackaging?.ProductPackagingLines == null || productPackaging.ProductPackagingLines.Count == 0) return;

            foreach (var packagingLine in productPackaging.ProductPackagingLines)
            {
                var packagingItem = packagingLine.Product;
                if (packagingItem.ProductType.Code != "packingmaterial") continue;

                // Ordered quantity is the per-unit line quantity times QuantityPlanned, e.g. 4 ×
                // 10 = 40, which the allocation reaches after ten calls.
                decimal componentQuantity = packagingLine.Quantity * productionBatchDocument.QuantityPlanned;
                var componentLine = GetOrCreateComponentLine(productionBatchDocument, packagingItem, componentQuantity);

                // Find replenishment for this packaging item
                var replenishment = replenishments.FirstOrDefault(r => r.Product.Id == packagingItem.Id);
                // As in the BOM path, only the first replenishment's first stock level can provide
                // a handling unit and lot.
                StockLevel? stockLevel = replenishment?.Lines.FirstOrDefault()?.StockLevel;

                HandlingUnit? originHandlingUnit = null;
                Lot? lot = null;
                if (stockLevel != null)
                {
                    originHandlingUnit = stockLevel.HandlingUnit;
                    lot = stockLevel.Lot;
                }

                var componentAllocation = GetOrCreateComponentAllocation(componentLine, packagingItem, productionBatchDocument, currentProductionBatch, productionLocation, originHandlingUnit, lot, productionLot);
                // Each call adds the packaging line's per-unit Quantity.
                componentAllocation.Quantity += packagingLine.Quantity;

                componentLine.RecalculateQuantity();
            }
        }

        /// <summary>
        /// Gets or creates a DocumentLineAllocation for a component line.
        /// </summary>
        private DocumentLineAllocationModel GetOrCreateComponentAllocation(
            DocumentLineModel componentLine,
            Product product,
            DocumentModel productionBatchDocument,
            ProductionBatchModel currentProductionBatch,
            Location productionLocation,
            HandlingUnit? originHandlingUnit,
            Lot? lot,
            Lot outputLot)
        {
            // An allocation is reused when handling unit, lot, output lot, product and batch all
            // match; a null handling unit or lot matches only allocations with null ids, so
            // sourced and unsourced material stay on separate allocations.
            var allocation = componentLine.DocumentLineAllocations.FirstOrDefault(dla =>
                dla.OriginHandlingUnitId == originHandlingUnit?.Id &&
                dla.LotId == lot?.Id &&
                dla.OutputLotId == outputLot.Id &&
                dla.ProductId == product.Id &&
                dla.ProductionBatch.Id == currentProductionBatch.Id);

            if (allocation == null)
            {
                // The origin is the batch document's origin location rather than a stock location,
                // and only the handling unit id is set, not its object.
                var newAllocation = new DocumentLineAllocation()
                {
                    DocumentId = productionBatchDocument.Id.Value,
                    DocumentLineId = componentLine.Id,
                    Product = product,
                    ProductId = product.Id,
                    Quantity = decimal.Zero,
                    OriginHandlingUnitId = originHandlingUnit?.Id,
                    Lot = lot,
                    LotId = lot?.Id,
                    OutputLot = outputLot,
                    OutputLotId = outputLot.Id,
                    OriginLocation = productionBatchDocument.OriginLocation,
                    DestinationLocation = productionLocation,
                    ProductionBatch = currentProductionBatch.GetEntity()
                };

                allocation = new DocumentLineAllocationModel(newAllocation);
                // First throws if the allocation offers no unit option matching the product's UOM;
                // the egg paths set their UOM fields directly instead.
                var uomOption = allocation.UomOptions.First(u => u.Uom.Id == product.UOM.Id);
                allocation.SelectedUomOption = uomOption;
                componentLine.DocumentLineAllocations.Add(allocation);
            }

            return allocation;
        }
    }
}
