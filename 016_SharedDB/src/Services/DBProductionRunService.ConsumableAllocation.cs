/*
 * Works out, for a production run, how much of each egg grader consumable a batch document uses,
 * and changes the state and order of a run's products and supplies. RecalculateConsumables reads
 * stock on the grader's virtual track locations and builds or reuses consumable document lines and
 * allocations through the two GetOrCreate helpers. Each public write method waits on _saveGate,
 * loads the run with ProductionRunUtil.Includes, wraps it in a ProductionRunModel, edits the model
 * and saves its entity. Those writes open a database transaction only when none is already open,
 * so they can run inside a caller's transaction.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
{
    /// <summary>
    /// Adds consumable use to the batch document for every consumable on every piece of equipment
    /// of the run's egg grader. The amount comes from the production lines' allocations.
    /// </summary>
    private async Task RecalculateConsumables(ProductionRunModel productionRunModel, ProductionBatchModel productionBatch, DocumentModel productionBatchDocumentModel)
    {
        // Consumables are moved from each track location to this production location, so a missing
        // production location stops the whole recalculation.
        var productionLocation = await _locationService.FindByIdAsync(Location.ProductionId);
        if (productionLocation == null)
        {
            throw new Exception("productionLocation is null");
        }

        // Only Production lines count as finished output; their allocations set both the amount
        // and the output lot of each consumable allocation.
        var documentLines = productionBatchDocumentModel.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Production).ToList();
        var finishedProductLineAllocations = documentLines.SelectMany(x => x.DocumentLineAllocations).ToList();

        // Get the Virtual Locations related to the Egg Grader's Tracks
        var trackLocations = await _locationService.GetVirtualForEggGraderAsync((productionRunModel.EggGrader.Id.Value));

        // Get the Stock Levels for the Egg Grader's Virtual Locations
        var stockLevels = await _inventoryService.GetStockLevelsAsync(
            new InventoryFilter
            {
                LocationIds = trackLocations.Select(x => x.Id.Value).ToList(),
                IncludeVirtual = true
            },
            true,
            true
        );

        // Update the quantity of the consumable lines
        foreach (var equipment in productionRunModel.EggGrader.EggGraderEquipments)
        {
            // First throws if the grader has no virtual location for this equipment's track
            // number.
            var trackLocation = trackLocations.First(tl => tl.EggGraderTrackNum == equipment.EggGraderTrack);

            // UpdateRelated Consumable Detail
            foreach (var consumable in equipment.EggGraderEquipmentConsumables)
            {
                // Loads the product with minimal includes. The new line and allocation hold this
                // instance, and its UOM picks the allocation's unit.
                var consumableProduct = await _productService.FindByIdAsync(consumable.Product.Id.Value, ProductUtil.MinimalIncludes);

                // The line is created even when the track holds no stock of the consumable, so
                // such a consumable shows up as a line with no allocations.
                var consumableLine = GetOrCreateConsumableLine(productionBatchDocumentModel, consumableProduct, consumable.UOM);
                // Stock is matched by product and by this equipment's track location. Equipment on
                // another track does not share it.
                var consumableStockLevel = stockLevels.FirstOrDefault(x => x.Product.Id == consumable.Product.Id && x.Location.Id == trackLocation.Id);
                
                if (consumableStockLevel != null)
                {
                    // Each finished output allocation gets its own consumable allocation keyed by
                    // its output lot. Allocations with the same keys add into one record.
                    foreach (var finishedProductLineAllocation in finishedProductLineAllocations)
                    {
                        // The stock level's lot is the lot being used up; it may be null, which
                        // the allocation lookup handles with lot?.Id.
                        var consumableLineAllocation = GetOrCreateConsumableAllocation(
                            consumableLine,
                            consumableProduct,
                            productionBatch,
                            trackLocation,
                            productionLocation,
                            consumableStockLevel.Lot, // current consumable Lot
                            finishedProductLineAllocation.Lot // new Lot
                        );

                        // finishedProductLineAllocation.Quantity is Kg, consumableLineAllocation.Quantity is UOM
                        consumableLineAllocation.Quantity += finishedProductLineAllocation.Quantity/1000;
                    }

                    // Called only after allocations were added, so a line with no matching stock
                    // keeps whatever quantity it already had.
                    consumableLine.RecalculateQuantity();
                }
            }
        }
    }

    /// <summary>
    /// Returns the document's Consumable line for the product, matched by product id alone, so a
    /// second UOM for the same product reuses the first line. A new line is added to the document
    /// before it is returned.
    /// </summary>
    private DocumentLineModel GetOrCreateConsumableLine(DocumentModel productionBatchDocument, Shared.Common.Entities.Product product, Common.Entities.UOM uom)
    {
        var consumableLine = productionBatchDocument.DocumentLines
            .Where(dl => dl.DocumentLineType == DocumentLineType.Consumable)
            .FirstOrDefault(cl => cl.Product?.Id == product.Id);

        if (consumableLine == null)
        {
            // The new line starts at zero ordered and actual quantity; the caller's allocations
            // fill it in afterwards.
            consumableLine = new DocumentLineModel(
                new DocumentLine
                {
                    Product = product,
                    ProductId = product.Id,
                    DocumentLineType = DocumentLineType.Consumable,
                    OrderedQuantity = 0,
                    Quantity = 0,
                    DocumentId = productionBatchDocument.Id.Value,
                }
            );

            // First throws if the requested UOM is not among the options the line model offers for
            // this product.
            var selectedUomOption = consumableLine.UomOptions.First(u => u.Uom.Id == uom.Id);
            consumableLine.SelectedUomOption = selectedUomOption;

            // Adding the line to the document lets later calls for the same product find it
            // instead of making another.
            productionBatchDocument.DocumentLines.Add(consumableLine);
        }

        return consumableLine;
    }

    /// <summary>
    /// Finds or creates a consumable allocation keyed by consumed lot, output lot, product and
    /// production batch. It moves stock from the grader track location to the production location.
    /// </summary>
    private DocumentLineAllocationModel GetOrCreateConsumableAllocation(
        DocumentLineModel consumableLine,
        Shared.Common.Entities.Product product,
        ProductionBatchModel currentProductionBatch,
        Shared.Common.Entities.Location eggGraderTrackLocation,
        Shared.Common.Entities.Location productionLocation,
        Common.Entities.Lot lot,
        Common.Entities.Lot outputLot
        )
    {
        // A null consumed lot matches allocations whose LotId is null. outputLot is dereferenced
        // directly, so it must not be null.
        var consumableLineAllocation = consumableLine.DocumentLineAllocations.FirstOrDefault(dla =>
            dla.LotId == lot?.Id
            && dla.OutputLotId == outputLot.Id
            && dla.ProductId == product.Id
            && dla.ProductionBatch?.Id == currentProductionBatch.Id
        );

        if (consumableLineAllocation == null)
        {
            // New allocations start at zero so the caller's += gives the first amount. For
            // example, one 2500 kg output allocation adds 2500/1000 to the consumable amount.
            consumableLineAllocation = new DocumentLineAllocationModel(
                new DocumentLineAllocation
                {
                    DocumentLineId = consumableLine.Id,
                    Product = product,
                    ProductId = product.Id,
                    Quantity = 0,
                    Lot = lot,
                    LotId = lot?.Id,
                    OutputLot = outputLot,
                    OutputLotId = outputLot.Id,
                    OriginLocation = eggGraderTrackLocation,
                    DestinationLocation = productionLocation,
                    ProductionBatch = currentProductionBatch.GetEntity(),
                }
            );

            // The allocation's unit comes from the product's own UOM, not the UOM passed for the
            // line; First throws if that unit is not offered.
            var selectedUomOption = consumableLineAllocation.UomOptions.First(u => u.Uom.Id == product.UOM.Id);
            consumableLineAllocation.SelectedUomOption = selectedUomOption;

            consumableLine.DocumentLineAllocations.Add(consumableLineAllocation);
        }

        return consumableLineAllocation;
    }

    /// <summary>
    /// Marks one product of a run as finished. A product still in draft is refused; other states
    /// are not checked.
    /// </summary>
    public async Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        // WaitAsync runs before the try, so Release in finally is reached only after the gate was
        // taken.
        await _saveGate.WaitAsync();
        try
        {
            // A null transaction means the caller's transaction is in charge. using(null) is
            // allowed and disposes nothing, and commit and rollback are skipped.
            var transaction = _dbContext.Database.CurrentTransaction is null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
                
            using (transaction)
            {
                try
                {
                    var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);

                    if (productionRun == null)
                    {
                        throw new Common.Exceptions.ProductionRunNotFoundException("ProductionRun not found.");
                    }

                    var productionRunModel = new ProductionRunModel(productionRun);
                    // The product is looked up before the grader check, but a missing grader is
                    // reported first.
                    var productionRunProduct = productionRunModel.ProductionRunProducts.FirstOrDefault(x => x.Id == productionRunProductId);

                    if (productionRunModel.EggGrader == null)
                    {
                        throw new Common.Exceptions.EggGraderNotFoundException("EggGrader not found.");
                    }

                    if (productionRunProduct == null)
                    {
                        throw new Exception("Produto não encontrado");
                    }

                    if (productionRunProduct.ProductionState.Code == "draft")
                    {
                        throw new Exception("Produto em rascunho");
                    }

                    // All production states are loaded and searched by code; First throws if no
                    // "finished" state exists, and the catch rolls back.
                    var productionStates = await _productionStateRepository.GetAllAsync();
                    productionRunProduct.ProductionState = productionStates.First(ps => ps.Code == "finished");

                    await SaveAsync(productionRunModel.GetEntity());

                    if (transaction is not null)
                    {
                        await transaction.CommitAsync();
                    }
                }
                catch
                {
                    // A rollback happens only for a transaction this method began; the exception
                    // is rethrown in every case.
                    if (transaction is not null)
                    {
                        await transaction.RollbackAsync();
                    }
                    throw;
                }
            }
        }
        finally
        {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Reports whether the grader's unfinished run still has work. If any one of three kinds of
    /// work is found, it returns true; if there is no unfinished run, it returns false.
    /// </summary>
    public async Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId)
    {
        var currentProductionRun = await FindUnfinishedByEggGraderIdAsync(eggGraderId, ProductionRunUtil.Includes);

        if (currentProductionRun == null)
        {
            Console.WriteLine("IsEggGraderCommittedAsync - productionRun is null");
            return false;
        }

        var productionRunModel = new ProductionRunModel(currentProductionRun);

        // The three checks run in this order and the first hit returns. The console line tells
        // which one matched.
        if (productionRunModel.ActiveProductionBatches.Count > 0) { 
            Console.WriteLine("IsEggGraderCommittedAsync - productionRunModel.CurrentProductionBatches.Count > 0"); 
            return true; 
        }
        if (productionRunModel.GetCurrentProductionRunSupplies().Count > 0) { 
            Console.WriteLine("IsEggGraderCommittedAsync - productionRunModel.GetCurrentProductionRunSupplies().Count > 0"); 
            return true; 
        }
        if (productionRunModel.ActiveProductionRunProducts.Count > 0) { 
            Console.WriteLine("IsEggGraderCommittedAsync - productionRunModel.ActiveProductionRunProducts.Count > 0"); 
            return true; 
        }

        return false;
    }
    /// <summary>
    /// Swaps the chosen supply with the next non-active supply that has the same IsNext flag. The
    /// rest of that group is renumbered from zero as it goes.
    /// </summary>
    public async Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _saveGate.WaitAsync();
        try
        {
            var transaction = _dbContext.Database.CurrentTransaction is null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        using (transaction)
        {
            try
            {
                var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                if (productionRun == null)
                {
                    throw new Common.Exceptions.ProductionRunNotFoundException("ProductionRun not found.");
                }

                var productionRunModel = new ProductionRunModel(productionRun);
                var productionRunSupply = productionRunModel.ProductionRunSupplies.FirstOrDefault(x => x.Id == productionRunSupplyId);

                if (productionRunSupply == null) { throw new Exception("Fornecimento não encontrado"); }

                // Only supplies in the chosen supply's IsNext group are reordered; the other group
                // keeps its SortOrder values.
                var productionRunSupplies = productionRunModel.ProductionRunSupplies
                        .Where(prs => prs.IsNext == productionRunSupply.IsNext)
                        .OrderBy(prs => prs.ProductionRunSupplyStatus?.Code == "active" ? 0 : 1) // Move "active" to front
                        .ThenBy(prs => prs.SortOrder)
                        ;

                // Active supplies do not advance this counter, so the first non-active supply also
                // gets 0.
                int newSortOrder = 0;
                ProductionRunSupplyModel? previousSupply = null;

                foreach (var supply in productionRunSupplies)
                {
                    // Active supplies are pinned at 0 and never become previousSupply. An active
                    // chosen supply therefore never moves.
                    if (supply.ProductionRunSupplyStatus?.Code == "active") { 
                        supply.SortOrder = 0; 
                        continue; 
                    }

                    // Example with non-active A, B, C at 0, 1, 2 and A chosen: A gets 0; at B, B
                    // takes 0 and A takes 1; C gets 2. If the chosen supply is last, nothing
                    // follows it and only renumbering happens.
                    if (previousSupply != null && previousSupply == productionRunSupply) {
                        supply.SortOrder = previousSupply.SortOrder;
                        previousSupply.SortOrder = newSortOrder;
                    }
                    else {
                        supply.SortOrder = newSortOrder;
                    }
                    
                    newSortOrder++;
                    previousSupply = supply;
                }

                // Save runs inside the gate and transaction so the whole renumbered group is
                // written together.
                await SaveAsync(productionRunModel.GetEntity());

                if (transaction is not null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch
            {
                if (transaction is not null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }
    }
    finally
    {
        // Release sits in finally so the gate is freed after both success and failure.
        _saveGate.Release();
    }

    }

    /// <summary>
    /// Swaps the chosen supply with the non-active supply just before it in its IsNext group,
    /// renumbering the group from zero.
    /// </summary>
    public async Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _saveGate.WaitAsync();
        try
        {
            var transaction = _dbContext.Database.CurrentTransaction is null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
                
        using (transaction)
        {
            try
            {
                var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                if (productionRun == null)
                {
                    throw new Common.Exceptions.ProductionRunNotFoundException("ProductionRun not found.");
                }

                var productionRunModel = new ProductionRunModel(productionRun);
                var productionRunSupply = productionRunModel.ProductionRunSupplies.FirstOrDefault(x => x.Id == productionRunSupplyId);

                if (productionRunSupply == null) { throw new Exception("Fornecimento não encontrado"); }

                // Same ordering as MoveSupplyDownAsync: active supplies first, then by current
                // SortOrder.
                var productionRunSupplies = productionRunModel.ProductionRunSupplies
                        .Where(prs => prs.IsNext == productionRunSupply.IsNext)
                        .OrderBy(prs => prs.ProductionRunSupplyStatus?.Code == "active" ? 0 : 1) // Move "active" to front
                        .ThenBy(prs => prs.SortOrder)
                        ;


                int newSortOrder = 0;
                ProductionRunSupplyModel? previousSupply = null;

                foreach (var supply in productionRunSupplies)
                {
                    if (supply.ProductionRunSupplyStatus?.Code == "active") { 
                        supply.SortOrder = 0; 
                        continue; 
                    }

                    // Example with non-active A, B, C at 0, 1, 2 and C chosen: A gets 0, B gets 1;
                    // at C, C takes 1 and B takes 2. If the first non-active supply is chosen,
                    // previousSupply is null and it stays in place.
                    if (supply == productionRunSupply && previousSupply != null){
                        supply.SortOrder = previousSupply.SortOrder;
                        previousSupply.SortOrder = newSortOrder;
                    }
                    else {
                        supply.SortOrder = newSortOrder;
                    }
                    
                    newSortOrder++;
                    previousSupply = supply;
                }

                await SaveAsync(productionRunModel.GetEntity());

                if (transaction is not null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch
            {
                if (transaction is not null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }
        }
        finally
        {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Sets a run product to the "paused" state. Unlike FinishProductAsync, it does not refuse
    /// draft products.
    /// </summary>
    public async Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _saveGate.WaitAsync();
        try
        {
            var transaction = _dbContext.Database.CurrentTransaction is null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
                
            using (transaction)
            {
                try
                {
                    var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                    {
                        throw new Common.Exceptions.ProductionRunNotFoundException("ProductionRun not found.");
                    }

                    var productionRunModel = new ProductionRunModel(productionRun);
                    if (productionRunModel.EggGrader == null)
                    {
                        throw new Common.Exceptions.EggGraderNotFoundException("EggGrader not found.");
                    }

                    // Here the grader check runs before the product lookup, so a missing grader is
                    // reported even when the product id is also unknown.
                    var productionRunProduct = productionRunModel.ProductionRunProducts.FirstOrDefault(x => x.Id == productionRunProductId);
                    if (productionRunProduct == null)
                    {
                        throw new Exception("Produto não encontrado");
                    }

                    // First throws if no "paused" state exists, which triggers rollback of a
                    // transaction this method began.
                    var productionStates = await _productionStateRepository.GetAllAsync();
                    productionRunProduct.ProductionState = productionStates.First(x => x.Code == "paused");

                    await SaveAsync(productionRunModel.GetEntity());

                    if (transaction is not null)
                    {
                        await transaction.CommitAsync();
                    }
                }
                catch
                {
                    if (transaction is not null)
                    {
                        await transaction.RollbackAsync();
                    }
                    throw;
                }
            }
        }
        finally
        {
            _saveGate.Release();
        }
    }
}
