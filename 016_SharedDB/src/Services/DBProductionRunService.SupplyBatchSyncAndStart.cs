/*
 * Keeps the stored batch records of a supply in step with an incoming list, and starts or updates
 * the products of a production run. StartAllProductsAsync, StartProductAsync and
 * UpdateProductAsync all follow one pattern. Each takes the static gate and opens a transaction
 * only when none is active. It then loads the run with ProductionRunUtil.Includes, wraps it in
 * ProductionRunModel and requires an EggGrader. After changing the model, it saves its entity and
 * commits, rolling back and rethrowing on any failure.
 */
namespace Shared.DB.Services;

using Data.DbContexts;
using Events.Interfaces;
using Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;
using System.Security.Cryptography.X509Certificates;
using Util;

//LOCAL
using Common.Entities;
using Common.Exceptions;
using Common.Models;

using Shared.Interfaces;
using Shared.Util;


public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
{
    /// <summary>
    /// Static, so one gate is shared by every instance in the process: the start and update methods
    /// run strictly one at a time, and a second caller waits instead of failing.
    /// </summary>
    private static readonly SemaphoreSlim _saveGate = new(1, 1);

    /// <summary>
    /// Mirrors the incoming list onto the stored batches of one supply; the supply must already
    /// have an Id, since Id!.Value throws when it is null.
    /// </summary>
    private async Task SyncProductionRunSupplyBatchesAsync(ProductionRunSupply productionRunSupply, List<ProductionRunSupplyBatch> productionRunSupplyBatches)
    {
        var existing = await _productionRunSupplyBatchRepository.GetByAsync(x => x.ProductionRunSupplyId, productionRunSupply.Id!.Value);

        // Classification is by Id: for stored {A, B, C} and incoming {B, new}, new is added, B is
        // updated, and A and C are deleted because their Ids are not among the incoming ones.
        var recordsToAdd = (from psb in productionRunSupplyBatches where psb.Id == null select psb).ToList();
        var recordsToUpdate = (from psb in productionRunSupplyBatches where psb.Id != null select psb).ToList();
        var recordsToDelete = existing.ExceptBy((from psb in recordsToUpdate select psb.Id), x => x.Id).ToList();

        // Deletions are issued before any add or update.
        foreach (var psb in recordsToDelete) await _productionRunSupplyBatchRepository.DeleteAsync(psb);

        // Every record, new or existing, is relinked to this supply before saving, overriding
        // whatever supply Id it carried.
        foreach (var psb in recordsToAdd)
        {
            psb.ProductionRunSupplyId = productionRunSupply.Id;
            await SaveProductionRunSupplyBatchAsync(psb); // adiciona ou atualiza
        }

        foreach (var psb in recordsToUpdate)
        {
            psb.ProductionRunSupplyId = productionRunSupply.Id;
            await SaveProductionRunSupplyBatchAsync(psb); // adiciona ou atualiza
        }
    }

    /// <summary>
    /// Adds when Id is null and updates otherwise, so the sync above uses it for both groups.
    /// </summary>
    public async Task SaveProductionRunSupplyBatchAsync(ProductionRunSupplyBatch productionRunSupplyBatch)
    {
        // Every batch must reference a production batch; this is checked before any repository
        // call.
        if (productionRunSupplyBatch.ProductionBatchId == null) throw new Exception("Produção sem ProductionBatchId");

        if (productionRunSupplyBatch.Id == null)
            await _productionRunSupplyBatchRepository.AddAsync(productionRunSupplyBatch);
        else
            await _productionRunSupplyBatchRepository.UpdateAsync(productionRunSupplyBatch);
    }

    public async Task StartAllProductsAsync(Guid productionRunId)
    {
        await _saveGate.WaitAsync();
        try
        {
            // A transaction is opened only when the context has none. Under a caller's
            // transaction, commit and rollback are left to that caller, and the using disposes
            // only a transaction created here.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                var productionRunEntity = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                if (productionRunEntity == null)
                    throw new ProductionRunNotFoundException("ProductionRun not found.");

                var productionRun = new ProductionRunModel(productionRunEntity);

                if (productionRun.EggGrader == null)
                    throw new EggGraderNotFoundException("EggGrader not found.");

                // All production states are loaded once and handed to each start call.
                var productionStates = await _productionStateRepository.GetAllAsync();

                // Only active products are started, and ToList fixes the set that the loop walks.
                var productionRunProductList = productionRun.ActiveProductionRunProducts.ToList();

                foreach (var productionRunProduct in productionRunProductList)
                {
                    if (productionRunProduct == null)
                        throw new Exception("Produto não encontrado");
                    // A single product that cannot start aborts the whole call; the run is saved
                    // only after the loop, so no partial start reaches SaveAsync.
                    if (!productionRunProduct.CanStart)
                    {
                        Console.WriteLine(productionRunProduct.Product?.Name + " - State: " + productionRunProduct.ProductionState?.Code);
                        throw new Exception("Não é possível iniciar este produto");
                    }


                    await _StartProductionAsync(productionRunProduct, productionStates);

                }

                await SaveAsync(productionRun.GetEntity());

                if (transaction != null)
                    await transaction.CommitAsync();
            }
            catch
            {
                // Rollback and rethrow apply to an owned transaction; otherwise the exception
                // alone propagates to the caller's transaction.
                if (transaction != null)
                    await transaction.RollbackAsync();

                throw;
            }
        }
        finally
        {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Same flow as StartAllProductsAsync for one product, looked up among all run products rather
    /// than only active ones; states are loaded only after CanStart passes.
    /// </summary>
    public async Task StartProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _saveGate.WaitAsync();
        try
        {
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {

                var productionRunEntity = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                if (productionRunEntity == null)
                    throw new ProductionRunNotFoundException("ProductionRun not found.");

                var productionRun = new ProductionRunModel(productionRunEntity);

                if (productionRun.EggGrader == null)
                    throw new EggGraderNotFoundException("EggGrader not found.");

                // ProductionRunProduct
                var productionRunProduct = productionRun.ProductionRunProducts.FirstOrDefault(x => x.Id == productionRunProductId);
                if (productionRunProduct == null)
                    throw new Exception("Produto não encontrado");


                if (!productionRunProduct.CanStart)
                    throw new Exception("Não é possível iniciar este produto");

                var productionStates = await _productionStateRepository.GetAllAsync();

                await _StartProductionAsync(productionRunProduct, productionStates);

                await SaveAsync(productionRun.GetEntity());

                if (transaction != null)
                    await transaction.CommitAsync();
            }
            catch
            {
                if (transaction != null)
                    await transaction.RollbackAsync();

                throw;
            }
        }
        finally
        {
            _saveGate.Release();
        }
    }



    /// <summary>
    /// Replaces one product of the run with a model built from the incoming entity; for an
    /// in-progress product it also reconciles lanes or packaging against the stored version.
    /// </summary>
    public async Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct updatedProductionRunProduct)
    {
        await _saveGate.WaitAsync();
        try
        {
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {

                var productionRunEntity = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                if (productionRunEntity == null)
                    throw new ProductionRunNotFoundException("ProductionRun not found.");

                var productionRun = new ProductionRunModel(productionRunEntity);

                if (productionRun.EggGrader == null)
                    throw new EggGraderNotFoundException("EggGrader not found.");

                // ProductionRunProduct
                var productionRunProduct = productionRun.ProductionRunProducts.FirstOrDefault(x => x.Id == updatedProductionRunProduct.Id);
                // A product Id absent from the run throws before anything is changed.
                if (productionRunProduct == null)
                    throw new EggGraderNotFoundException("ProductionRunProduct not found.");


                var updatedProductionRunProductModel = new ProductionRunProductModel(updatedProductionRunProduct, productionRun);

                productionRun.ProductionRunProducts.Remove(productionRunProduct);
                productionRun.ProductionRunProducts.Add(updatedProductionRunProductModel);

                // The branch depends on the incoming state code, not the stored one.
                if (updatedProductionRunProductModel.ProductionState.Code == "inProgress")
                {
                    // Atualizar as esteiras ocupadas nos outros produtos
                    if (!productionRunProduct.Lanes.ToHashSet().SetEquals(updatedProductionRunProductModel.Lanes.ToHashSet()))
                    {
                        await AdjustOtherProductionsLanes(updatedProductionRunProductModel);
                    }
                    else
                    {
                        // With lanes unchanged, a new packaging does not replace the current one
                        // at once: stored P1 and incoming P2 leave ProductPackaging P1 and
                        // NextProductPackaging P2, compared by Id with both set.
                        if (productionRunProduct.ProductPackaging != null && updatedProductionRunProduct.ProductPackaging != null
                        && productionRunProduct.ProductPackaging?.Id != updatedProductionRunProduct.ProductPackaging?.Id)
                        {
                            updatedProductionRunProduct.NextProductPackaging = updatedProductionRunProduct.ProductPackaging;
                            updatedProductionRunProduct.ProductPackaging = productionRunProduct.ProductPackaging;
                        }

                        // A next packaging equal to the current one is cleared: current P1 with
                        // next P1 leaves next null.
                        if (updatedProductionRunProduct.NextProductPackaging != null && updatedProductionRunProduct.ProductPackaging != null
                        && updatedProductionRunProduct.NextProductPackaging?.Id == updatedProductionRunProduct.ProductPackaging?.Id)
                        {
                            updatedProductionRunProduct.NextProductPackaging = null;
                        }

                    }
                }

                await SaveAsync(productionRun.GetEntity());

                if (transaction != null)
                    await transaction.CommitAsync();
            }
            catch
            {
                if (transaction != null)
                    await transaction.RollbackAsync();

                throw;
            }
        }
        finally
        {
            _saveGate.Release();
        }
    }


}
