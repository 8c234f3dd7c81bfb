/*
 * Creates production batches and changes a production run aggregate: adding products, supplies and
 * replenishments, changing a batch's trade lot code, confirming a batch's byproducts or finished
 * goods, and confirming boxes. Each public method that writes takes `_saveGate` first, so only one
 * such call runs at a time on this instance. Most of them open a transaction only when
 * `_dbContext` has none. They load the run with `ProductionRunUtil.Includes`, wrap it in a
 * `ProductionRunModel` and save the result, then commit or roll back only a transaction they
 * opened themselves. The three box-confirmation methods hand `ConfirmBoxCoreAsync` a callback that
 * returns the box model to use for a given product batch.
 */
using System.Globalization;
using Data.Context;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Exceptions;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService {
    /// <summary>
    /// Builds and persists a new batch for a run from the supply being activated, then returns it
    /// as a model already attached to the run model. It neither takes `_saveGate` nor opens a
    /// transaction, so it relies on the caller for both. The trade lot code comes from the supplied
    /// algorithm. The batch code comes from a sequence number allocated for the production date.
    /// </summary>
    private async Task<ProductionBatchModel> CreateNewProductionBatch(ProductionRunModel productionRunModel,
        ProductionRunSupplyModel supplyToActivate, ITradeLotCodeAlgorithm algorithm) {
        // The start time is local time, not UTC.
        var startDateTime = DateTime.Now;
        var productionDate = productionRunModel.Date;
        var packingCenterLocation = productionRunModel.PackingCenterLocation;
        var layDate = supplyToActivate.LayDate;
        // Best-before is 28 days after the lay date; for example, a lay date on day 1 gives day
        // 29. A null lay date yields a null best-before date, and both are stored as null.
        var bestBeforeDate = layDate?.AddDays(28);
        var tradeLotCode = await algorithm.GenerateAsync(new TradeLotGenerationContext {
            ProductionDate = productionDate,
            EggProducerSite = supplyToActivate.EggProducerSite
        });
        // The number is taken before the entity exists because it feeds both `BatchCode` and
        // `LotSequenceNumber`, which must agree.
        var sequence = await GetNextSequenceNumber(productionDate);

        var productionBatchEntity = new ProductionBatch {
            ProductionRunId = productionRunModel.Id,
            ProductionDate = productionDate,
            StartDateTime = startDateTime,
            EndDateTime = null,
            BatchCode = GenerateProductionLotCode(
                productionDate,
                packingCenterLocation,
                sequence
            ),
            PackingCenterLocation = packingCenterLocation,
            LotSequenceNumber = sequence,
            TradeLotCode = tradeLotCode,
            EggProductionSystem = supplyToActivate.EggProductionSystem,
            EggProducerCode = supplyToActivate.EggProducerSite.Code,
            LayDate = layDate,
            BestBeforeDate = bestBeforeDate
        };

        // The batch is saved and then reloaded by its new id with `ProductionBatchUtil.Includes`.
        // This way the model wraps an entity whose related data is loaded, rather than the bare
        // instance built above.
        var guid = await _productionBatchService.SaveAsync(productionBatchEntity);
        productionBatchEntity =
            await _productionBatchService.FindByIdAsync(guid, ProductionBatchUtil.Includes);

        var productionBatchModel = new ProductionBatchModel(productionBatchEntity, productionRunModel);
        // Appending to the caller's run model keeps its `ProductionBatches` current without
        // reloading the run.
        productionRunModel.ProductionBatches.Add(productionBatchModel);

        return productionBatchModel;
    }

    /// <summary>
    /// Obtém o próximo número sequencial do lote de produção para a data de produção indicada.
    /// </summary>
    protected async Task<long> GetNextSequenceNumber(DateTime productionDate) {
        // Allocation is delegated to the counter service and keyed on the production date.
        return await _sequenceCounterService.AllocateNextLotNumberAsync(productionDate);
    }

    /// <summary>
    /// Formats the batch code as "LP-", the date as yyyyMMdd in the invariant culture, "-", and the
    /// sequence without padding. For example, sequence 7 gives LP-&lt;yyyyMMdd&gt;-7 and sequence
    /// 12 gives LP-&lt;yyyyMMdd&gt;-12. The invariant culture keeps the digits the same whatever
    /// the thread culture is.
    /// </summary>
    protected string GenerateProductionLotCode(DateTime productionDate, Location packingCenterLocation, long sequence) {
        var dateStr = productionDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

        return $"LP-{dateStr}-{sequence}";
    }

    /// <summary>
    /// Adds a product to a run. When the product has lanes, it is also linked to the single active
    /// production batch currently fed through those lanes.
    /// </summary>
    public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct newProductionRunProduct) {
        await _saveGate.WaitAsync();
        try {
            // If the caller already has a transaction open, this is null: the work joins the outer
            // transaction, and commit or rollback is left to its owner. A `using` on null is a
            // no-op.
            using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try {
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null) {
                throw new ProductionRunNotFoundException("ProductionRun not found.");
            }

            // 1) Wrap as model
            var pr = new ProductionRunModel(productionRun);

            // 2) Ensure EggGrader exists
            if (pr.EggGrader == null) {
                throw new EggGraderNotFoundException("EggGrader not found.");
            }

            var newProductionRunProductModel = new ProductionRunProductModel(newProductionRunProduct, pr);

            // A product with no lanes skips the batch link entirely and is added without any
            // `ProductionRunProductBatch`.
            if (newProductionRunProductModel.Lanes.Count > 0) {
                // If no supply currently feeds any of the product's lanes, the product is refused
                // until a supply is configured.
                var currentSupplies = pr.GetCurrentSuppliesForLanes(newProductionRunProductModel.Lanes);
                if (!currentSupplies.Any()) {
                    throw new Exception("Configurar Fornecimento primeiro");
                }

                // Only active supplies that have an active batch count. `DistinctBy` on `Id`
                // collapses lanes that share a batch: lanes 1 and 2 fed by supplies pointing at
                // the same batch B give a count of 1. Zero batches means the product is added
                // without a link.
                var productionBatchModels = currentSupplies
                    .Where(x => x.IsActive)
                    .Where(x => x.ActiveProductionBatch != null)
                    .Select(x => x.ActiveProductionBatch!).DistinctBy(x => x.Id).ToList();

                if (productionBatchModels.Count > 0) {
                    // Two different active batches across the product's lanes are treated as an
                    // internal error, so a product is never linked to more than one batch here.
                    if (productionBatchModels.Count > 1) {
                        throw new Exception("Erro interno - mais do que um Lote de Produção");
                    }

                    var currentProductionBatchModel = productionBatchModels.First();

                    var productionRunProductBatch = new ProductionRunProductBatch {
                        ProductionBatchId = currentProductionBatchModel.Id
                    };

                    // The link entity only carries `ProductionBatchId`. Its parent is the new
                    // product model, so it is saved through the product when the run entity is
                    // saved.
                    newProductionRunProductModel.ProductionRunProductBatches.Add(
                        new ProductionRunProductBatchModel(productionRunProductBatch,
                            newProductionRunProductModel)); // parentModel!
                }
            }

            // 3) Add product to the aggregate
            pr.ProductionRunProducts.Add(newProductionRunProductModel);

            // 4) Save 
            await SaveAsync(pr.GetEntity());

            // The commit happens only for a transaction opened above; a joined outer transaction
            // stays open.
            if (transaction != null) {
                await transaction.CommitAsync();
            }
        } catch {
            if (transaction != null) {
                await transaction.RollbackAsync();
            }

            // The original exception is rethrown after the rollback, so callers still see the real
            // failure.
            throw;
        }
        } finally {
            // Releasing in `finally` frees the gate even when loading, validation or saving
            // throws.
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Records a stock replenishment for one product of the run as a stock movement document, then
    /// saves the run. For raw egg products it first checks that the stock lot matches the run's
    /// supplies.
    /// </summary>
    public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference,
        decimal quantity) {
        await _saveGate.WaitAsync();
        try {
            using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try {
            // The handling unit is checked before anything is loaded, so a bad reference fails
            // without touching the database.
            if (stockLevelReference.HandlingUnitId == null) {
                throw new Exception("HandlingUnitId cannot be null.");
            }

            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null) {
                throw new ProductionRunNotFoundException("ProductionRun not found.");
            }

            var productionRunModel = new ProductionRunModel(productionRun);

            // The replenishments are recalculated from the current run. Only one whose product id
            // equals the stock reference's product is accepted.
            var replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(productionRunModel);
            var replenishment = replenishments.FirstOrDefault(r => r.Product.Id == stockLevelReference.ProductId);
            if (replenishment == null) {
                throw new Exception("Nenhum abastecimento encontrado para o produto.");
            }

            var product = await _productService.FindByIdAsync(replenishment.Product.Id!.Value,
                ProductUtil.MinimalIncludes);
            if (product == null) {
                throw new Exception("Produto não encontrado");
            }

            // The lot checks apply only when the product type code is "rawegg"; other products go
            // straight to document creation.
            if (product.ProductType.Code == "rawegg") {
                if (stockLevelReference.LotId == null) {
                    throw new Exception("stockLevel.Lot null");
                }

                var lot = await _lotService.FindByIdAsync(stockLevelReference.LotId.Value);
                if (lot == null) {
                    throw new Exception("Lote não encontrado");
                }

                var relevantSupplyIds = replenishment.ProductionRunSupplyIds;
                if (relevantSupplyIds.Count == 0) {
                    throw new Exception("Erro interno - relevantSupplyIds.Count == 0");
                }

                // Only the supplies named by the replenishment are considered. If none of those
                // ids exist on the run, the call throws below.
                var relevantSupplies = productionRunModel.ProductionRunSupplies
                    .Where(x => relevantSupplyIds.Contains(x.Id!.Value))
                    .ToList();

                if (relevantSupplies.Count == 0) {
                    throw new Exception("Erro interno - relevantSupplies.Count == 0");
                }

                var eggProducerCodes = relevantSupplies
                    .Select(s => s.EggProducerSite.Code)
                    .Distinct().ToList();

                if (eggProducerCodes.Count == 0) {
                    throw new Exception("Erro interno - eggProducerCodes.Count == 0");
                }

                // The relevant supplies must share exactly one egg producer code, and the lot must
                // carry that same code.
                if (eggProducerCodes.Count > 1) {
                    throw new Exception("Erro interno - eggProducerCodes.Count > 0");
                }

                var eggProducerCode = eggProducerCodes.First();

                // `Min` takes the earliest lay date among the relevant supplies. For example,
                // supplies laid on days 3 and 5 give day 3, so a lot laid on day 2 is refused and
                // one laid on day 4 is accepted. Null lay dates are ignored by `Min`, and a null
                // minimum makes the comparison false.
                var earliestLayDate = relevantSupplies.Min(s => s.LayDate);

                if (lot.LayDate < earliestLayDate) {
                    throw new Exception(
                        "A data de postura não pode ser anterior à data de postura definida para esta produção");
                }

                if (eggProducerCode != lot.EggProducerCode) {
                    throw new Exception("O produtor não pode ser diferente do definido para esta produção");
                }
            }
            
            // The document series is derived from the run's egg grader. The call requires
            // `EggGraderId` to be set.
            var replenishmentSeries = await DeduceProductionSeriesAsync(productionRunModel.EggGraderId!.Value);

                // The movement document uses the run's origin location and the requested quantity
                // against the given stock reference.
                var document = await _stockMovementHelperService.CreateMSDocumentAsync(replenishmentSeries,
                    stockLevelReference, quantity,
                    productionRunModel.OriginLocation.Id!.Value, true);

            // The document is saved before the run. Inside the transaction opened here, a failure
            // in the run save rolls back with the catch below.
            await _documentService.SaveDocumentAsync(document);

            await SaveAsync(productionRunModel.GetEntity());

            if (transaction != null) {
                await transaction.CommitAsync();
            }
        } catch {
            if (transaction != null) {
                await transaction.RollbackAsync();
            }

            throw;
        }
        } finally {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Appends a new supply to a run. Before that, it clears `IsNext` on every supply whose status
    /// code is "active".
    /// </summary>
    public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply newProductionRunSupply) {
        await _saveGate.WaitAsync();
        try {
            using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try {
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null) {
                throw new ProductionRunNotFoundException("ProductionRun not found.");
            }

            // 1) Wrap as model
            var pr = new ProductionRunModel(productionRun);

            // The flag is cleared before adding, so no active supply stays marked as next once the
            // new supply joins the list.
            foreach (var productionRunSupplyModel in pr.ProductionRunSupplies) {
                if (productionRunSupplyModel.ProductionRunSupplyStatus.Code == "active") {
                    productionRunSupplyModel.IsNext = false;
                }
            }

            // The new supply model is parented to the run model, so saving the run entity persists
            // it.
            pr.ProductionRunSupplies.Add(new ProductionRunSupplyModel(newProductionRunSupply, pr));

            // 2) Save 
            await SaveAsync(pr.GetEntity());

            if (transaction != null) {
                await transaction.CommitAsync();
            }
        } catch {
            if (transaction != null) {
                await transaction.RollbackAsync();
            }

            throw;
        }
        } finally {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Replaces the trade lot code of one batch of the run, but only while the batch model still
    /// allows it.
    /// </summary>
    public async Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId,
        string newTradeLotCode) {
        await _saveGate.WaitAsync();
        try {
            using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try {
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null) {
                throw new ProductionRunNotFoundException("ProductionRun not found.");
            }

            // 1) Wrap as model
            var pr = new ProductionRunModel(productionRun);

            // 2) Ensure EggGrader exists
            if (pr.EggGrader == null) {
                throw new EggGraderNotFoundException("EggGrader not found.");
            }

            // The batch is looked up inside the loaded run, so a batch id belonging to another run
            // is reported as not found.
            var productionBatchModel = pr.ProductionBatches.FirstOrDefault(x => x.Id == productionBatchId);

            if (productionBatchModel == null) {
                throw new Exception("Lote de Produção não encontrado");
            }
            
            // When `CanChangeTradeLotCode` is false the change is refused; the message says boxes
            // have already been labelled or confirmed.
            if (!productionBatchModel.CanChangeTradeLotCode) {
                throw new Exception("Já foram etiquetadas ou confirmadas caixas");
            }

            productionBatchModel.TradeLotCode = newTradeLotCode;

            // Only the batch entity is updated through its repository; the run aggregate itself is
            // not saved here.
            await _productionBatchRepository.UpdateAsync(productionBatchModel.GetEntity());

            if (transaction != null) {
                await transaction.CommitAsync();
            }
        } catch {
            if (transaction != null) {
                await transaction.RollbackAsync();
            }

            throw;
        }
        } finally {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Sets `ByproductsConfirmed` on one batch of the run, working on the entity directly rather
    /// than through a model.
    /// </summary>
    public async Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId) {
        await _saveGate.WaitAsync();
        try {
            // Unlike the add methods, this does not check `CurrentTransaction`; it always begins
            // its own transaction, so it expects none to be open on the context.
            using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try {
            // 1) Find or throw
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null) {
                throw new ProductionRunNotFoundException("ProductionRun not found.");
            }

            // 2) Get the batch from the aggregate
            var productionBatch =
                productionRun.ProductionBatches?.FirstOrDefault(pb => pb.Id == productionBatchId);
            // A missing batch, including a run with a null `ProductionBatches`, is raised as
            // `ProductionRunNotFoundException`.
            if (productionBatch == null) {
                throw new ProductionRunNotFoundException("ProductionBatch not found.");
            }

            // 3) Mark as confirmed
            productionBatch.ByproductsConfirmed = true;

            // 4) Save
            await _productionBatchRepository.UpdateAsync(productionBatch);

            await transaction.CommitAsync();
        } catch {
            await transaction.RollbackAsync();
            throw;
        }
        } finally {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Sets `FinishedGoodsConfirmed` on one batch of the run, following the same steps as the
    /// byproducts confirmation.
    /// </summary>
    public async Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId) {
        await _saveGate.WaitAsync();
        try {
            // This method always begins a new transaction instead of joining an existing one.
            using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try {
            // 1) Find or throw
            var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
            if (productionRun == null) {
                throw new ProductionRunNotFoundException("ProductionRun not found.");
            }

            // 2) Get the batch from the aggregate
            var productionBatch =
                productionRun.ProductionBatches?.FirstOrDefault(pb => pb.Id == productionBatchId);
            // A null batch list or an unknown batch id ends here, raised as
            // `ProductionRunNotFoundException`.
            if (productionBatch == null) {
                throw new ProductionRunNotFoundException("ProductionBatch not found.");
            }

            // 3) Mark as confirmed
            productionBatch.FinishedGoodsConfirmed = true;

            // 4) Save
            await _productionBatchRepository.UpdateAsync(productionBatch);

            await transaction.CommitAsync();
        } catch {
            await transaction.RollbackAsync();
            throw;
        }
        } finally {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// Confirms a box read for a grader's unfinished run. The batch is found by its batch code and
    /// the box by its given code. The method returns the run's id, and it does not take `_saveGate`
    /// itself.
    /// </summary>
    public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode) {
        var productionRun = await FindUnfinishedByEggGraderIdAsync(eggGraderId, null);
        if (productionRun == null)
            throw new ProductionRunNotFoundException("ProductionRun not found.");

        // The batch is looked up by `BatchCode` alone through the repository, not among the run's
        // own batches.
        var productionBatch =
            await _productionBatchRepository.FindByAsync(p => p.BatchCode, productionBatchCode, null);
        if (productionBatch == null)
            throw new ProductionRunNotFoundException("Production Batch not found.");

        await ConfirmBoxCoreAsync(
            productionRun.Id!.Value,
            productionBatch.Id!.Value,
            gtin,
            productionRunProductBatch =>
            {
                // A box of this code already on the product batch (labelled or pre-printed) is
                // handed to the core; a new one is created only when there is none.
                var productionRunBoxModel = productionRunProductBatch.ProductionRunBoxes.FirstOrDefault(pb => pb.BoxCode == boxCode);
                // A box code not yet present on this product batch creates a new box that is
                // neither simulated nor manual-flagged, and it is added to the product batch's
                // list.
                if (productionRunBoxModel == null) 
                {
                    var productionRunBox = new ProductionRunBox {
                        BoxCode = boxCode,
                        IsSimulated = false
                    };
                    
                    productionRunBoxModel = new ProductionRunBoxModel(productionRunBox, productionRunProductBatch);
                    
                    productionRunProductBatch.ProductionRunBoxes.Add(productionRunBoxModel);

                }
                
                // The callback has an async signature but does no awaiting, so it wraps the box in
                // a completed task.
                return Task.FromResult(productionRunBoxModel);
            });

        return productionRun.Id.Value;
    }


    /// <summary>
    /// Confirms a box with no scanned code: the box code is taken from the repository's next manual
    /// code, and the box is flagged `IsManual`.
    /// </summary>
    public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin) {
        return await ConfirmBoxCoreAsync(productionRunId, productionBatchId, gtin,
            async productionRunProductBatch =>
            {
                var boxCode = await _productionRunBoxRepository.GetNextManualBoxCodeAsync();

                // Verify if the box already exists
                var productionRunBoxModel = productionRunProductBatch.ProductionRunBoxes
                    .FirstOrDefault(prb => prb.BoxCode == boxCode);

                // A code already present on this product batch is refused rather than reused,
                // unlike `ConfirmBoxAsync`.
                if (productionRunBoxModel != null)
                    throw new Exception("Box already exists");

                productionRunBoxModel = new ProductionRunBoxModel(new ProductionRunBox { BoxCode = boxCode, IsManual = true }, productionRunProductBatch);

                productionRunProductBatch.ProductionRunBoxes.Add(productionRunBoxModel);

                return productionRunBoxModel;
            });
    }

    /// <summary>
    /// Confirms a simulated box with a code from the repository's next simulated code, flagged
    /// `IsSimulated`. A duplicate code on the product batch is refused.
    /// </summary>
    public async Task<String> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin) {
        return await ConfirmBoxCoreAsync(productionRunId, productionBatchId, gtin, 
            async productionRunProductBatch =>
            {
                // The code is fetched before the duplicate check, so the check applies to the
                // exact code about to be used.
                var boxCode = await _productionRunBoxRepository.GetNextSimulatedBoxCodeAsync();

                // Verify if the box already exists
                var productionRunBoxModel = productionRunProductBatch.ProductionRunBoxes
                    .FirstOrDefault(prb => prb.BoxCode == boxCode);

                if (productionRunBoxModel != null)
                    throw new Exception("Box already exists");

                productionRunBoxModel = new ProductionRunBoxModel(new ProductionRunBox { BoxCode = boxCode, IsSimulated = true }, productionRunProductBatch);

                productionRunProductBatch.ProductionRunBoxes.Add(productionRunBoxModel);

                return productionRunBoxModel;
            });
    }
}
