/*
 * Saves a production run together with its whole child graph inside one database transaction.
 * _saveAsync turns each referenced entity into its foreign key, lifts the batch, product and
 * supply lists off the run, writes the run alone and then reconciles each list against the rows
 * stored for that run. Every Sync method follows one pattern: load the stored children by parent
 * key, delete those whose Id is absent from the incoming list, then insert items without an Id and
 * update items with one, each through its Save method. Product saves recurse into product batches
 * and then boxes, and supply saves into supply batches, so each parent row is written before its
 * children are given its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.DB.Context;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;
public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
{
    /// <summary>
    /// Returns the run's Id once the whole graph is written. The argument is changed along the way:
    /// its reference navigations and child collections end up set to null.
    /// </summary>
    private async Task<Guid> _saveAsync(ProductionRun productionRun)
    {
        #region Deatach AggragationRoot
        // Each reference below is reduced to its key. The referenced entity's Id goes into the
        // foreign key and the navigation is cleared, so only the key value is persisted with the
        // run. When a navigation is already null, the foreign key is kept as the caller sent it.
        if (productionRun.OriginLocation != null)
        {
            productionRun.OriginLocationId = productionRun.OriginLocation.Id;
            productionRun.OriginLocation = null;
        }
        if (productionRun.DestinationLocation != null)
        {
            productionRun.DestinationLocationId = productionRun.DestinationLocation.Id;
            productionRun.DestinationLocation = null;
        }
        if (productionRun.EggGrader != null)
        {
            productionRun.EggGraderId = productionRun.EggGrader.Id;
            productionRun.EggGrader = null;
        }
        if (productionRun.ProductionRunStatus != null)
        {
            productionRun.ProductionRunStatusId = productionRun.ProductionRunStatus.Id;
            productionRun.ProductionRunStatus = null;
        }
        if (productionRun.PackingCenterLocation != null)
        {
            productionRun.PackingCenterLocationId = productionRun.PackingCenterLocation.Id;
            productionRun.PackingCenterLocation = null;
        }
        #endregion


        using IDbContextTransaction transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        // The transaction above is opened only when none is active on the context. When the caller
        // already has one, transaction is null, so this method joins the outer transaction and
        // leaves commit and rollback to the caller. The using declaration disposes an owned
        // transaction when the method exits.
        try
        {
            // The child lists are lifted off the run before it is saved, so the run row is written
            // on its own and each list is reconciled afterwards. A null list becomes empty, which
            // makes the matching Sync delete every stored child of that kind.
            var productionBatches = productionRun.ProductionBatches ?? [];
            productionRun.ProductionBatches = null;

            var productionRunProducts = productionRun.ProductionRunProducts ?? [];
            productionRun.ProductionRunProducts = null;

            var productionRunSupplies = productionRun.ProductionRunSupplies ?? [];
            productionRun.ProductionRunSupplies = null;

            // A null Id marks a new run. The repository result replaces the local reference, and
            // the Id it carries is the key used for every child sync and for the return value.
            if (productionRun.Id == null)
            {
                productionRun = await _productionRunRepository.AddAsync(productionRun);
            }
            else
            {
                productionRun = await _productionRunRepository.UpdateAsync(productionRun);
            }

            // The three syncs run inside the same try block, so a throw from any of them also
            // rolls back the run write when this method owns the transaction.
            await SyncProductionBatches(productionRun, productionBatches);
            await SyncProductionRunProducts(productionRun, productionRunProducts);
            await SyncProductionRunSupplies(productionRun, productionRunSupplies);

            if (transaction != null)
                await transaction.CommitAsync();
            // Id.Value throws if the saved run has no Id. That exception still lands in the catch
            // and triggers the rollback.
            return productionRun.Id.Value;
        }
        catch
        {
            if (transaction != null)
                await transaction.RollbackAsync();
            // throw; rethrows the original exception with its stack trace once any owned
            // transaction has been rolled back.
            throw;
        }
    }

    /// <summary>
    /// Makes the stored batches of the run match the given list. Example: stored batches have Ids
    /// 1, 2 and 3, and the list holds one item with Id 2 and one with no Id. Batches 1 and 3 are
    /// deleted, the new item is inserted and batch 2 is updated.
    /// </summary>
    private async Task SyncProductionBatches(ProductionRun productionRun, List<ProductionBatch> productionBatches)
    {
        // Buscar existentes do banco
        var existingItems = await _productionBatchRepository.GetByAsync(x => x.ProductionRunId, productionRun.Id.Value);

        // Identificar o que precisa ser adicionado, atualizado ou removido
        var recordsToAdd = productionBatches.Where(x => x.Id == null).ToList();
        var recordsToUpdate = productionBatches.Where(x => x.Id != null).ToList();
        // Deletion compares only by Id. An incoming Id that is not stored for this run is
        // therefore never deleted and still goes to UpdateAsync.
        var recordsToDelete = existingItems.ExceptBy(recordsToUpdate.Select(i => i.Id), i => i.Id).ToList();

        // All deletes are issued before any insert or update for this run.
        foreach (var recordToDelete in recordsToDelete)
        {
            await _productionBatchRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            // The run's key is set on every item, new or existing, so an item that carried another
            // run's key is written under this run.
            recordToAdd.ProductionRunId = productionRun.Id;
            await SaveProductionBatchAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.ProductionRunId = productionRun.Id;
            await SaveProductionBatchAsync(recordToUpdate);
        }

    }
    /// <summary>
    /// Also callable on its own. When called directly rather than from SyncProductionBatches,
    /// ProductionRunId must already be set, because the run navigation is cleared without its Id
    /// being copied.
    /// </summary>
    public async Task SaveProductionBatchAsync(ProductionBatch productionBatch)
    {
        #region Detachment
        productionBatch.ProductionRun = null;
        if (productionBatch.Series != null)
        {
            productionBatch.SeriesId = productionBatch.Series.Id;
            productionBatch.Series = null;
        }
        if (productionBatch.PackingCenterLocation != null)
        {
            productionBatch.PackingCenterLocationId = productionBatch.PackingCenterLocation.Id;
            productionBatch.PackingCenterLocation = null;
        }
        if (productionBatch.EggProductionSystem != null)
        {
            productionBatch.EggProductionSystemId = productionBatch.EggProductionSystem.Id;
            productionBatch.EggProductionSystem = null;
        }
        #endregion
        if (productionBatch.Id == null)
        {
            await _productionBatchRepository.AddAsync(productionBatch);
        }
        else
        {
            await _productionBatchRepository.UpdateAsync(productionBatch);
        }
    }

    /// <summary>
    /// Same reconcile pattern as the batches, keyed by ProductionRunId. Each product save then
    /// reconciles that product's batches, and through them the boxes beneath it.
    /// </summary>
    private async Task SyncProductionRunProducts(ProductionRun productionRun, List<ProductionRunProduct> productionRunProducts)
    {
        // Buscar existentes do banco
        var existingItems = await _productionRunProductRepository.GetByAsync(x => x.ProductionRunId, productionRun.Id.Value);

        // Identificar o que precisa ser adicionado, atualizado ou removido
        var recordsToAdd = productionRunProducts.Where(x => x.Id == null).ToList();
        var recordsToUpdate = productionRunProducts.Where(x => x.Id != null).ToList();
        var recordsToDelete = existingItems.ExceptBy(recordsToUpdate.Select(i => i.Id), i => i.Id).ToList();

        foreach (var recordToDelete in recordsToDelete)
        {
            await _productionRunProductRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            recordToAdd.ProductionRunId = productionRun.Id;
            await SaveProductionRunProductAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.ProductionRunId = productionRun.Id;
            await SaveProductionRunProductAsync(recordToUpdate);
        }

    }
    /// <summary>
    /// Reduces six references to keys, saves the product, then reconciles its product batches.
    /// </summary>
    public async Task SaveProductionRunProductAsync(ProductionRunProduct productionRunProduct)
    {
        #region Detachment

        if (productionRunProduct.ProductionOrderDocument != null)
        {
            productionRunProduct.ProductionOrderDocumentId = productionRunProduct.ProductionOrderDocument.Id;
            productionRunProduct.ProductionOrderDocument = null;
        }

        if (productionRunProduct.Product != null)
        {
            productionRunProduct.ProductId = productionRunProduct.Product.Id;
            productionRunProduct.Product = null;
        }

        if (productionRunProduct.BOM != null)
        {
            productionRunProduct.BOMId = productionRunProduct.BOM.Id;
            productionRunProduct.BOM = null;
        }

        if (productionRunProduct.NextProductPackaging != null)
        {
            productionRunProduct.NextProductPackagingId = productionRunProduct.NextProductPackaging.Id;
            productionRunProduct.NextProductPackaging = null;
        }

        if (productionRunProduct.ProductPackaging != null)
        {
            productionRunProduct.ProductPackagingId = productionRunProduct.ProductPackaging.Id;
            productionRunProduct.ProductPackaging = null;
        }

        if (productionRunProduct.ProductionState != null)
        {
            productionRunProduct.ProductionStateId = productionRunProduct.ProductionState.Id;
            productionRunProduct.ProductionState = null;
        }

        // Product batches are taken off before the save and synced after it using the product's
        // Id. That Id must be set by then, or Id.Value throws inside the sync.
        var productionRunProductBatches = productionRunProduct.ProductionRunProductBatches ?? [];
        productionRunProduct.ProductionRunProductBatches = null;

        #endregion
        if (productionRunProduct.Id == null)
        {
            await _productionRunProductRepository.AddAsync(productionRunProduct);
        }
        else
        {
            await _productionRunProductRepository.UpdateAsync(productionRunProduct);
        }

        await SyncProductionRunProductBatchesAsync(productionRunProduct, productionRunProductBatches);

    }

    /// <summary>
    /// Reconciles the batches of one product, keyed by ProductionRunProductId, with deletes by Id
    /// first, then inserts, then updates.
    /// </summary>
    private async Task SyncProductionRunProductBatchesAsync(ProductionRunProduct productionRunProduct, List<ProductionRunProductBatch> productionRunProductBatches)
    {
        // Buscar existentes do banco
        var existingItems = await _productionRunProductBatchRepository.GetByAsync(x => x.ProductionRunProductId, productionRunProduct.Id.Value);

        // Identificar o que precisa ser adicionado, atualizado ou removido
        var recordsToAdd = productionRunProductBatches.Where(x => x.Id == null).ToList();
        var recordsToUpdate = productionRunProductBatches.Where(x => x.Id != null).ToList();
        var recordsToDelete = existingItems.ExceptBy(recordsToUpdate.Select(i => i.Id), i => i.Id).ToList();

        foreach (var recordToDelete in recordsToDelete)
        {
            await _productionRunProductBatchRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            recordToAdd.ProductionRunProductId = productionRunProduct.Id;
            await SaveProductionRunProductBatchAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.ProductionRunProductId = productionRunProduct.Id;
            await SaveProductionRunProductBatchAsync(recordToUpdate);
        }

    }
    public async Task SaveProductionRunProductBatchAsync(ProductionRunProductBatch productionRunProductBatch)
    {
        // This check runs before any write. A product batch without a ProductionBatchId stops the
        // save with a plain Exception, and inside _saveAsync that rolls back the whole graph when
        // the transaction is owned there.
        if (productionRunProductBatch.ProductionBatchId == null)
            throw new Exception("Produção sem ProductionBatchId");

        // Boxes are detached before the save and reconciled afterwards under this product batch's
        // Id.
        var productionRunBoxes = productionRunProductBatch.ProductionRunBoxes ?? [];
        productionRunProductBatch.ProductionRunBoxes = null;

        if (productionRunProductBatch.Id == null)
        {
            await _productionRunProductBatchRepository.AddAsync(productionRunProductBatch);
        }
        else
        {
            await _productionRunProductBatchRepository.UpdateAsync(productionRunProductBatch);
        }
        await SyncProductionRunBoxesAsync(productionRunProductBatch, productionRunBoxes);
    }

    /// <summary>
    /// Boxes are the deepest level of the product branch. They are reconciled by
    /// ProductionRunProductBatchId and deleted by Id only, as in the other syncs.
    /// </summary>
    private async Task SyncProductionRunBoxesAsync(ProductionRunProductBatch productionRunProductBatch, List<ProductionRunBox> productionRunBoxes)
    {
        // Buscar existentes do banco
        var existingItems = await _productionRunBoxRepository.GetByAsync(x => x.ProductionRunProductBatchId, productionRunProductBatch.Id.Value);

        // Identificar o que precisa ser adicionado, atualizado ou removido
        var recordsToAdd = productionRunBoxes.Where(x => x.Id == null).ToList();
        var recordsToUpdate = productionRunBoxes.Where(x => x.Id != null).ToList();
        var recordsToDelete = existingItems.ExceptBy(recordsToUpdate.Select(i => i.Id), i => i.Id).ToList();

        foreach (var recordToDelete in recordsToDelete)
        {
            await _productionRunBoxRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            // Setting the key here is what satisfies the check in SaveProductionRunBoxAsync for
            // each box reached through this loop.
            recordToAdd.ProductionRunProductBatchId = productionRunProductBatch.Id;
            await SaveProductionRunBoxAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.ProductionRunProductBatchId = productionRunProductBatch.Id;
            await SaveProductionRunBoxAsync(recordToUpdate);
        }
    }

    public async Task SaveProductionRunBoxAsync(ProductionRunBox productionRunBox)
    {
        // This guard matters for direct calls, where no sync has set the parent key beforehand.
        if (productionRunBox.ProductionRunProductBatchId == null)
            throw new Exception("Produção sem ProductionRunProductBatchId");

        if (productionRunBox.Id == null)
        {
            await _productionRunBoxRepository.AddAsync(productionRunBox);
        }
        else
        {
            await _productionRunBoxRepository.UpdateAsync(productionRunBox);
        }
    }

    /// <summary>
    /// Reconciles the run's supplies by ProductionRunId. Missing Ids are deleted first, then new
    /// supplies are inserted and existing ones updated, each through SaveProductionRunSupplyAsync.
    /// </summary>
    private async Task SyncProductionRunSupplies(ProductionRun productionRun, List<ProductionRunSupply> productionRunSupplies)
    {
        // Buscar existentes do banco
        var existingItems = await _productionRunSupplyRepository.GetByAsync(x => x.ProductionRunId, productionRun.Id.Value);

        // Identificar o que precisa ser adicionado, atualizado ou removido
        var recordsToAdd = productionRunSupplies.Where(x => x.Id == null).ToList();
        var recordsToUpdate = productionRunSupplies.Where(x => x.Id != null).ToList();
        var recordsToDelete = existingItems.ExceptBy(recordsToUpdate.Select(i => i.Id), i => i.Id).ToList();

        foreach (var recordToDelete in recordsToDelete)
        {
            await _productionRunSupplyRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            recordToAdd.ProductionRunId = productionRun.Id;
            await SaveProductionRunSupplyAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.ProductionRunId = productionRun.Id;
            await SaveProductionRunSupplyAsync(recordToUpdate);
        }

    }

    /// <summary>
    /// Reduces six references to keys, saves the supply, then hands its detached supply batches to
    /// SyncProductionRunSupplyBatchesAsync.
    /// </summary>
    public async Task SaveProductionRunSupplyAsync(ProductionRunSupply productionRunSupply)
    {
        #region Detachment
        if (productionRunSupply.EggProductionSystem != null)
        {
            productionRunSupply.EggProductionSystemId = productionRunSupply.EggProductionSystem.Id;
            productionRunSupply.EggProductionSystem = null;
        }
        if (productionRunSupply.EggProducerSite != null)
        {
            productionRunSupply.EggProducerSiteId = productionRunSupply.EggProducerSite.Id;
            productionRunSupply.EggProducerSite = null;
        }
        if (productionRunSupply.Pavillion != null)
        {
            productionRunSupply.PavillionId = productionRunSupply.Pavillion.Id;
            productionRunSupply.Pavillion = null;
        }
        if (productionRunSupply.Supplier != null)
        {
            productionRunSupply.SupplierId = productionRunSupply.Supplier.Id;
            productionRunSupply.Supplier = null;
        }
        if (productionRunSupply.Lot != null)
        {
            productionRunSupply.LotId = productionRunSupply.Lot.Id;
            productionRunSupply.Lot = null;
        }
        if (productionRunSupply.ProductionRunSupplyStatus != null)
        {
            productionRunSupply.ProductionRunSupplyStatusId = productionRunSupply.ProductionRunSupplyStatus.Id;
            productionRunSupply.ProductionRunSupplyStatus = null;
        }

        // As with products, the nested list is lifted off before the save. A null list becomes
        // empty, which leads the batch sync to receive no items for this supply.
        var productionRunSupplyBatches = productionRunSupply.ProductionRunSupplyBatches ?? [];
        productionRunSupply.ProductionRunSupplyBatches = null;
        #endregion
        if (productionRunSupply.Id == null)
        {
            await _productionRunSupplyRepository.AddAsync(productionRunSupply);
        }
        else
        {
            await _productionRunSupplyRepository.UpdateAsync(productionRunSupply);
        }

        await SyncProductionRunSupplyBatchesAsync(productionRunSupply, productionRunSupplyBatches);

    }
}
