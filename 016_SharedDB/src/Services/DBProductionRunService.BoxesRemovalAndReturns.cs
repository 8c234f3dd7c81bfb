/*
 * Methods on the production run service that change a run's boxes, products and supplies, and
 * return stock that was brought to the run. Most public methods follow one pattern: they wait on
 * _saveGate, open a database transaction, load the run with ProductionRunUtil.Includes and wrap it
 * in a ProductionRunModel. They then change the model, save it through the SaveAsync override at
 * the end, and commit. Any exception rolls back and is rethrown, and the gate is released in
 * finally. The replenishment methods also create stock movement documents through
 * _stockMovementHelperService and _documentService. SaveAsync validates the run and raises a
 * created or updated event after each save.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Interfaces;
using Shared.Util;
using System.Data;
using System.Linq.Expressions;
using Exceptions = Shared.Common.Exceptions;

namespace Shared.DB.Services
{
    public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
    {
        /// <summary>
        /// Adds quantity new manual boxes to the current batch of the active product whose
        /// packaging GTIN equals gtin, numbering them from the repository's next manual code. It
        /// returns the codes in the order they were created. The productionBatchId argument is not
        /// read; the batch always comes from the product's current product batch.
        /// </summary>
        public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
        {
            // Every public method here waits on _saveGate before using _dbContext and releases it
            // in finally, so the release also happens when loading or validation throws.
            await _saveGate.WaitAsync();
            try
            {
                // Joins a caller's transaction when one is already open. In that case transaction
                // is null, and the commit and rollback below are skipped, leaving the outcome to
                // the outer caller.
                using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
                try
                {
                    ProductionRun? productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                        throw new Exceptions.ProductionRunNotFoundException("ProductionRun not found.");

                    var productionRunModel = new ProductionRunModel(productionRun);

                    // A product whose ProductPackaging is null never matches, and only the first
                    // match by GTIN is used.
                    var productionRunProduct = productionRunModel.ActiveProductionRunProducts.FirstOrDefault(prp => prp.ProductPackaging?.GTIN == gtin);
                    if (productionRunProduct == null)
                        throw new Exceptions.ProductionRunProductNotFoundException();

                    ProductionRunProductBatchModel? productionRunProductBatch = productionRunProduct.CurrentProductionRunProductBatch;
                    ProductionBatchModel? currentProductionBatch = productionRunProductBatch?.ProductionBatch;
                    if (productionRunProductBatch == null || currentProductionBatch == null)
                        throw new Exceptions.ProductionBatchNotFoundException();

                    if (productionRunProductBatch == null || currentProductionBatch == null)
                        throw new Exceptions.ProductionBatchNotFoundException();

                    // The product's current batch must also be one of the run's ProductionBatches,
                    // matched by Id, otherwise the call fails before any code is taken.
                    currentProductionBatch = productionRunModel.ProductionBatches.FirstOrDefault(pb => pb.Id == currentProductionBatch.Id);

                    if (currentProductionBatch == null)
                        throw new Exceptions.ProductionBatchNotFoundException();

                    // 1. Buscar próximo código de caixa manual
                    var nextBoxCode = await _productionRunBoxRepository.GetNextManualBoxCodeAsync();

                    // --- Pré-imprimir caixas ---
                    var createdCodes = new List<string>();

                    // The first code from the repository is used as is and each next one comes
                    // from IncBoxCode, so a quantity of 3 starting at "910000010" yields
                    // "910000010", "910000011" and "910000012". A quantity of zero or less
                    // creates no boxes but still saves the run and returns an empty list.
                    string boxCode = nextBoxCode;
                    for (int i = 1; i <= quantity; i++)
                    {

                        // Validar existência
                        var box = productionRunProductBatch.ProductionRunBoxes.FirstOrDefault(prb => prb.BoxCode == boxCode);
                        // The duplicate check only covers boxes already on this product batch,
                        // including those added earlier in this loop. When it throws, nothing has
                        // been saved yet and the whole call is rolled back.
                        if (box != null)
                            throw new Exception("Box already exists");

                        // Manual boxes are created without LabeledAt, and unlike the report
                        // methods this loop does not change any ReportedQuantity.
                        box = new ProductionRunBoxModel(new ProductionRunBox
                        {
                            BoxCode = boxCode,
                            IsManual = true
                        }, productionRunProductBatch);
                        productionRunProductBatch.ProductionRunBoxes.Add(box);

                        createdCodes.Add(boxCode);
                        boxCode = IncBoxCode(boxCode);


                    }

                    // All new boxes are persisted in a single save of the run entity after the
                    // loop, so a failure leaves none of them behind.
                    await SaveAsync(productionRunModel.GetEntity());
                    if (transaction != null) await transaction.CommitAsync();
                    return createdCodes;
                }
                catch
                {
                    if (transaction != null) await transaction.RollbackAsync();
                    throw;
                }
            }
            finally { _saveGate.Release(); }
        }



        /// <summary>
        /// Keeps the first two characters as a prefix and treats the rest as a number, padded back
        /// to the remainder's own width. "910000041" becomes "910000042"; "919999999" wraps to
        /// "910000000". Requires at least two characters and a parsable remainder, otherwise
        /// Substring or long.Parse throws.
        /// </summary>
        private string IncBoxCode(string boxCode)
        {
            // Prefixo igual
            string prefix = boxCode.Substring(0, 2);

            // Parte numérica → converter para long
            string digits = boxCode.Substring(2);
            long number = long.Parse(digits);

            // Incrementar (listar 0 ... 9 999 999 ... inclusive)
            number = (number + 1) % (long)Math.Pow(10, digits.Length);

            // Reconstruir código com a mesma largura
            return prefix + number.ToString("D" + digits.Length);
        }


        /// <summary>
        /// Removes one product from a run, but only while that product is still a draft.
        /// </summary>
        public async Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _saveGate.WaitAsync();
            try
            {
                using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
                try
                {
                    ProductionRun? productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                        throw new Exceptions.ProductionRunNotFoundException("ProductionRun not found.");

                    var productionRunModel = new ProductionRunModel(productionRun);

                    // Searches every product of the run, not only the active ones used by the box
                    // methods.
                    var productionRunProduct = productionRunModel.ProductionRunProducts.FirstOrDefault(x => x.Id == productionRunProductId);
                    if (productionRunProduct == null)
                        throw new Exception("Produto não encontrado");

                    // Any state code other than exactly "draft" is refused with an exception,
                    // before anything is changed.
                    if (productionRunProduct.ProductionState.Code != "draft")
                        throw new Exception("Só é possivel remover produtos em rascunho");

                    // The removal is made on the model's collection, and the run entity returned
                    // by GetEntity is then saved without that product.
                    productionRunModel.ProductionRunProducts.Remove(productionRunProduct);
                    await SaveAsync(productionRunModel.GetEntity());
                    if (transaction != null) await transaction.CommitAsync();
                }
                catch
                {
                    if (transaction != null) await transaction.RollbackAsync();
                    throw;
                }
            }
            finally { _saveGate.Release(); }
        }

        /// <summary>
        /// Removes one supply from a run. Unlike products, supplies carry no state check, so any
        /// supply found by Id is removed.
        /// </summary>
        public async Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _saveGate.WaitAsync();
            try
            {
                using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
                try
                {
                    ProductionRun? productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                        throw new Exceptions.ProductionRunNotFoundException("ProductionRun not found.");

                    var productionRunModel = new ProductionRunModel(productionRun);

                    var supply = productionRunModel.ProductionRunSupplies.FirstOrDefault(x => x.Id == productionRunSupplyId);
                    // A missing supply is reported with ProductionRunNotFoundException, with a
                    // message about the supply rather than the run.
                    if (supply == null)
                        throw new Exceptions.ProductionRunNotFoundException("Fornecimento não encontrado");

                    productionRunModel.ProductionRunSupplies.Remove(supply);
                    await SaveAsync(productionRunModel.GetEntity());
                    if (transaction != null) await transaction.CommitAsync();
                }
                catch
                {
                    if (transaction != null) await transaction.RollbackAsync();
                    throw;
                }
            }
            finally { _saveGate.Release(); }
        }

        /// <summary>
        /// Records a labeled box for the unfinished run of the given egg grader and returns that
        /// run's Id. Unlike the other methods here, it always begins its own transaction rather
        /// than joining a caller's.
        /// </summary>
        public async Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            await _saveGate.WaitAsync();
            try
            {
                using (var transaction = await _dbContext.Database.BeginTransactionAsync())
                {
                    try
                    {
                        // 1. Buscar a produção ativa
                        ProductionRun productionRun = await GetUnfinishedProductionRunAsync(eggGraderId);
                        // The run comes from GetUnfinishedProductionRunAsync by egg grader, not
                        // from an Id, so the caller does not need to know which run is active.
                        ProductionRunModel runModel = new ProductionRunModel(productionRun);

                        // 2. Buscar o productionproduct através do gtin
                        var runProduct = runModel.ActiveProductionRunProducts.FirstOrDefault(prp => prp.ProductPackaging?.GTIN == gtin);
                        if (runProduct == null)
                            throw new Exceptions.ProductionRunProductNotFoundException();

                        // The batch code only has to exist among the run's batches. The box itself
                        // is attached to the product's current batch found below, which may be a
                        // different batch.
                        var productionBatchWithCode = runModel.ProductionBatches.FirstOrDefault(pb => pb.BatchCode == productionBatchCode);
                        if (productionBatchWithCode == null)
                            throw new Exception($"Production batch with code {productionBatchCode} not found");
                        var productionRunProductBatch = runProduct.CurrentProductionRunProductBatch;
                        var productionBatch = productionRunProductBatch?.ProductionBatch;
                        if (productionRunProductBatch == null || productionBatch == null)
                            throw new Exceptions.ProductionBatchNotFoundException();


                        // A box code already on the current batch makes the call return the run Id
                        // without changes or error. Repeating a report for the same box therefore
                        // counts it only once, and the transaction is disposed uncommitted.
                        var existingBox = productionRunProductBatch.ProductionRunBoxes.FirstOrDefault(prb => prb.BoxCode == boxCode);
                        // Caixa já registada
                        if (existingBox != null) return productionRun.Id!.Value;

                        // LabeledAt is taken from DateTime.Now, the server's local time.
                        var box = new ProductionRunBox
                        {
                            BoxCode = boxCode,
                            LabeledAt = DateTime.Now,
                        };

                        productionRunProductBatch.ProductionRunBoxes.Add(new ProductionRunBoxModel(box, productionRunProductBatch));

                        // Each newly registered box adds exactly one to both the batch's and the
                        // product's ReportedQuantity. For example, counts of 4 and 10 become 5 and
                        // 11.
                        productionRunProductBatch.ReportedQuantity += 1;
                        runProduct.ReportedQuantity += 1;

                        await SaveAsync(runModel.GetEntity());
                        await transaction.CommitAsync();

                        // Id! assumes the run returned by GetUnfinishedProductionRunAsync has
                        // already been persisted.
                        return productionRun.Id!.Value;
                    }
                    catch
                    {
                        await transaction.RollbackAsync();
                        throw;
                    }
                }
            }
            finally { _saveGate.Release(); }
        }

        /// <summary>
        /// Simulates a labeled box on the current batch of the product with the given GTIN, using
        /// the repository's next simulated box code, and returns that code. productionBatchId is
        /// not read.
        /// </summary>
        public async Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            await _saveGate.WaitAsync();
            try
            {
                using (var transaction = await _dbContext.Database.BeginTransactionAsync())
                {
                    try
                    {
                        // 1. Buscar a produção ativa
                        ProductionRun? productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                        if (productionRun == null)
                            throw new Exceptions.ProductionRunNotFoundException("ProductionRun not found.");

                        var productionRunModel = new ProductionRunModel(productionRun);

                        // 2. Buscar ProductionRunProduct pelo GTIN
                        var productionRunProduct = productionRunModel.ActiveProductionRunProducts.FirstOrDefault(prp => prp.ProductPackaging?.GTIN == gtin);
                        if (productionRunProduct == null)
                            throw new Exceptions.ProductionRunProductNotFoundException();

                        // 3. Buscar os ProductionBatches
                        var productionRunProductBatch = productionRunProduct.CurrentProductionRunProductBatch;
                        var productionBatch = productionRunProductBatch?.ProductionBatch;
                        if (productionRunProductBatch == null || productionBatch == null)
                            throw new Exceptions.ProductionBatchNotFoundException();

                        // 4. Buscar o próx código de caixa simulada
                        var boxCode = await _productionRunBoxRepository.GetNextSimulatedBoxCodeAsync();

                        var existingBox = productionRunProductBatch.ProductionRunBoxes
                            .FirstOrDefault(prb => prb.BoxCode == boxCode);

                        // Validar existência
                        if (existingBox != null)
                            throw new Exception("Box already exists");

                        var box = new ProductionRunBox
                        {
                            BoxCode = boxCode,
                            LabeledAt = DateTime.Now
                        };
                        // Registration here matches ReportBoxLabeledAsync: a LabeledAt timestamp
                        // and one added to each ReportedQuantity. The difference is that an
                        // existing code throws instead of returning quietly.
                        productionRunProductBatch.ProductionRunBoxes.Add(new ProductionRunBoxModel(box, productionRunProductBatch));
                        productionRunProductBatch.ReportedQuantity += 1;
                        productionRunProduct.ReportedQuantity += 1;

                        await SaveAsync(productionRun);
                        await transaction.CommitAsync();

                        return boxCode;
                    }
                    catch
                    {
                        await transaction.RollbackAsync();
                        throw;
                    }
                }
            }
            finally { _saveGate.Release(); }
        }

        /// <summary>
        /// Loads a run and returns the stock of every replenishment line that is not required back
        /// to where it came from, inside one gated transaction. The run entity itself is not saved
        /// here.
        /// </summary>
        public async Task ReturnAllReplenishmentsAsync(Guid productionRunId)
        {
            await _saveGate.WaitAsync();
            try
            {
                using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
                try
                {
                    ProductionRun? productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                        throw new Exceptions.ProductionRunNotFoundException("ProductionRun not found.");

                    var productionRunModel = new ProductionRunModel(productionRun);

                    // The private overload takes no gate or transaction of its own and relies on
                    // this caller holding both.
                    await ReturnAllReplenishmentsAsync(productionRunModel);


                    if (transaction != null) await transaction.CommitAsync();
                }
                catch
                {
                    if (transaction != null) await transaction.RollbackAsync();
                    throw;
                }
            }
            finally { _saveGate.Release(); }
        }


        /// <summary>
        /// Works out the run's replenishments and, for each line whose parent is not required,
        /// creates and saves a return document.
        /// </summary>
        private async Task ReturnAllReplenishmentsAsync(ProductionRunModel productionRunModel)
        {
            // The replenishments service computes the lines from the run model; its positional
            // flags are passed as given.
            var replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(productionRunModel, null, false, false, true);
            Console.WriteLine($"replenishments.Count: {replenishments.Count}");
            // SelectMany flattens the lines of all replenishments, so each line is handled
            // separately even when several come from the same replenishment.
            foreach (var replenishment in replenishments.SelectMany(r => r.Lines))
            {
                // Required replenishments are left in place; only the lines under non-required
                // ones are returned.
                if (!replenishment.Parent.IsRequired)
                {


                    var existingStockLevel = replenishment.StockLevel;
                    // Searches the run's origin location for the latest incoming movement (the
                    // replenishment) that has a different counterpart location, and returns the
                    // stock to that counterpart, where it came from. With no such movement the
                    // line is only logged and nothing is returned.
                    var lastMovement = (await _inventoryService.GetStockHistoryAsync(new InventoryFilter
                    {
                        LocationIds = new List<Guid> { productionRunModel.OriginLocation!.Id!.Value },
                        HandlingUnitId = existingStockLevel.HandlingUnit.Id,
                        ProductIds = new List<Guid> { existingStockLevel.Product.Id!.Value }
                    })).Where(m => m.Direction == StockMovementDirection.In && m.CounterpartLocationId != null && m.LocationId != m.CounterpartLocationId).OrderByDescending(m => m.Date).FirstOrDefault();
                    if (lastMovement == null)
                    {
                        Console.WriteLine("lastMovement is null");
                    }
                    else
                    {
                        // Need terminal serie not virtual serie to crate document
                        var terminalSeries = await DeduceProductionSeriesAsync(productionRunModel.EggGraderId!.Value);
                        var docDOP = await _stockMovementHelperService.CreateMSDocumentAsync(terminalSeries, existingStockLevel, lastMovement.CounterpartLocation, true);
                        // Each return document is saved on its own as soon as it is built, so a
                        // failure on a later line comes after earlier documents were already
                        // passed to _documentService.
                        var docDOPId = await _documentService.SaveDocumentAsync(docDOP);
                        Console.WriteLine($"Created document with ID: {docDOPId} for returning replenishment of Product: {existingStockLevel.Product.Name}, Quantity: {existingStockLevel.Quantity}");
                    }
                }
            }
        }

        /// <summary>
        /// Returns quantity of one stock level to destinationLocationId and writes off whatever
        /// remains of that stock level as breakage.
        /// </summary>
        public async Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
        {
            await _saveGate.WaitAsync();
            try
            {
                using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
                try
                {
                    // The reference must name a handling unit. A negative quantity is refused, but
                    // zero is allowed and sends the whole stock level to breakage.
                    if (stockLevelReference.HandlingUnitId == null) throw new Exception("HandlingUnitId cannot be null.");
                    if (quantity < 0) throw new Exception("Quantidade inválida.");

                    ProductionRun? productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                        throw new Exceptions.ProductionRunNotFoundException("ProductionRun not found.");

                    var productionRunModel = new ProductionRunModel(productionRun);

                    // 2. Serie
                    var terminalSerie = await DeduceProductionSeriesAsync(productionRunModel.EggGraderId!.Value);

                    // The stock level is looked up by product, location, handling unit and lot
                    // from the reference, and exactly one match must exist: none or several both
                    // throw.
                    var existingStockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
                    {
                        ProductIds = new List<Guid> { stockLevelReference.ProductId },
                        LocationIds = [stockLevelReference.LocationId],
                        HandlingUnitId = stockLevelReference.HandlingUnitId,
                        LotId = stockLevelReference.LotId
                    }, true, true);
                    if (existingStockLevels.Count == 0) throw new Exception("Nivel de stock não encontrado");
                    if (existingStockLevels.Count > 1) throw new Exception("Encontrado mais do que um nivel de stock");
                    var stockLevel = existingStockLevels.First();

                    // Worked case: with 12 in stock and quantity 8, a breakage document for 4 goes
                    // to Location.BreakageLossId, then a return document for 8 goes to the
                    // destination. With quantity 12 only the return document is made.
                    if (quantity > stockLevel.Quantity) throw new Exception("Quantidade a devolver é superior à quantidade disponível no nível de stock");
                    if (quantity < stockLevel.Quantity)
                    {
                        /* Emite DC (quebras) */
                        var DC = await _stockMovementHelperService.CreateMSDocumentAsync(terminalSerie, stockLevelReference, stockLevel.Quantity - quantity, Location.BreakageLossId, false);
                        await _documentService.SaveDocumentAsync(DC);
                    }

                    // The return document is always created, even for a quantity of zero.
                    var docDOP = await _stockMovementHelperService.CreateMSDocumentAsync(
                        terminalSerie, stockLevelReference, quantity, destinationLocationId, true
                    );
                    await _documentService.SaveDocumentAsync(docDOP);


                    // The run model is not changed here, but saving it still validates the run and
                    // raises an update event.
                    await SaveAsync(productionRunModel.GetEntity());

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
        /// Validates a run, persists it through _saveAsync, raises a created or updated entity
        /// event, and returns the saved Id. The methods above call it inside their transactions, so
        /// its events are raised before those transactions commit.
        /// </summary>
        public async override Task<Guid> SaveAsync(ProductionRun productionRun)
        {
            // An invalid run throws before anything is written, and the validator's Reason is
            // included in the message.
            var validation = _productionRunValidator.Validate(productionRun);
            if (!validation.IsValid)
                throw new Exception("Ciclo produção inválido: " + validation.Reason);

            // Whether the run is new is decided before the save, because afterwards its Id may
            // already be set.
            var isNew = productionRun.Id == null;

            var result = await _saveAsync(productionRun);

            if (isNew)
            {
                // The event carries the Id returned by _saveAsync, not the entity, whether the run
                // was created or updated.
                await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(result));
            }
            else
            {
                await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));
            }

            return result;
        }
    }
}
