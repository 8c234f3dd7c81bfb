/*
 * Confirms the cracked and dirty egg counts for one supply batch of a production batch. Each count
 * becomes a byproduct output line, lot and allocation on the batch's document and, for accumulator
 * infeeds, a matching raw-egg input component allocation linked to that byproduct lot. The file
 * also finalizes a whole run and finishes a single batch. Every public method waits on _saveGate,
 * loads the run with ProductionRunUtil.Includes, wraps it in a ProductionRunModel and edits that
 * model (and the batch document) in memory. It then saves, commits, and on any exception rolls
 * back and rethrows. Lots and trade lots created by the helpers are saved at once through their
 * own services, before the run and document are saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Enums;
using Shared.Common.Entities;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

public partial class DBProductionRunService :
    DBBaseEntityService<ProductionRun>,
    IProductionRunService
{
    /// <summary>
    /// ConfirmSupplyBatch
    /// </summary>
    public async Task ConfirmSupplyBatchAsync(
        Guid productionRunId,
        Guid productionBatchId,
        Guid productionRunSupplyBatchId,
        decimal crackedQuantity,
        decimal dirtyQuantity)
    {
        // Held across the whole load, modify and save sequence, so calls through this gate cannot
        // interleave. The finally block releases it even when the transaction or any lookup
        // throws.
        await _saveGate.WaitAsync();

        try
        {
            // Unlike the two methods below, this one always begins its own transaction rather than
            // joining one already open on the context.
            await using var transaction =
                await _dbContext.Database.BeginTransactionAsync();
            try
            {
                var productionRun =
                    await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                if (productionRun == null)
                {
                    throw new ProductionRunNotFoundException("ProductionRun not found.");
                }
                // Every later lookup and edit goes through this model. The changes reach the
                // database only through SaveAsync(productionRunModel.GetEntity()) near the end.
                var productionRunModel = new ProductionRunModel(productionRun);

                var productionBatchModel =
                    productionRunModel.ProductionBatches?.FirstOrDefault(pb =>
                        pb.Id == productionBatchId);
                if (productionBatchModel == null)
                {
                    throw new ProductionRunNotFoundException("ProductionBatch not found.");
                }

                // Both the byproduct output lines and the egg input component lines are added to
                // this document. It is saved after the run.
                var productionBatchDocumentModel = await GetProductionBatchDocumentAsync(productionBatchModel);
                if (productionBatchDocumentModel == null)
                {
                    throw new ProductionBatchDocumentNotFoundException();
                }

                var productionRunSupplyBatch =
                    productionBatchModel.ProductionRunSupplyBatches?.FirstOrDefault(prsb => prsb.Id == productionRunSupplyBatchId);
                if (productionRunSupplyBatch == null)
                {
                    throw new ProductionRunNotFoundException("ProductionRunSupplyBatch not found.");
                }

                // A repeat confirmation allocates only the change, as the quantities confirmed
                // before are already allocated.
                var allocatedDirty = productionRunSupplyBatch.IsConfirmed ? productionRunSupplyBatch.DirtyQuantity : 0;
                var allocatedCracked = productionRunSupplyBatch.IsConfirmed ? productionRunSupplyBatch.CrackedQuantity : 0;

                // This must come after the two reads above. If the new quantities were stored
                // first, the previous values would equal the new ones and the allocated change
                // would always be zero.
                productionRunSupplyBatch.IsConfirmed = true;
                productionRunSupplyBatch.CrackedQuantity = crackedQuantity;
                productionRunSupplyBatch.DirtyQuantity = dirtyQuantity;

                // The base unit, production location and breakage loss location are fixed
                // reference records. Any of them missing throws, which the catch turns into a
                // rollback.
                var baseUnitUom = await _uomService.FindByIdAsync(UOM.BaseUnitId);
                if(baseUnitUom is null)
                    throw new Exception("baseUnitUom is null");
                var productionLocation = await _locationService.FindByIdAsync(Location.ProductionId);
                if(productionLocation is  null)
                    throw new Exception("productionLocation is null");
                var breakageLossLocation = await _locationService.FindByIdAsync(Location.BreakageLossId);
                if(breakageLossLocation is null)
                    throw new Exception("breakageLossLocation is null");

                // Find products for Dirty Eggs and Cracked Eggs
                var dirtyProduct = await _productService.FindRawEggProductWithDefectAsync(
                    productionBatchModel.EggProductionSystem.Id.Value,
                    EggDefect.DirtyId,
                    ProductUtil.MinimalIncludes);

                // Both defect products are looked up by the batch's egg production system.
                // EggProductionSystem.Id.Value throws if that Id is null.
                if (dirtyProduct is null)
                    throw new Exception("Não foi possivel identificar o produto de Ovos Sujos");

                var crackedProduct = await _productService.FindRawEggProductWithDefectAsync(
                    productionBatchModel.EggProductionSystem.Id.Value,
                    EggDefect.CrackedId,
                    ProductUtil.MinimalIncludes);

                if (crackedProduct is null)
                    throw new Exception("Não foi possivel identificar o produto de Ovos Fissurados");

                // Only the change is allocated. For example, confirming 10 dirty eggs first
                // allocates 10, and a later confirmation of 14 sees allocatedDirty as 10 and
                // allocates 4. A later 7 would allocate -3.
                var dirtyLot = await AllocateByproduct(
                    dirtyProduct,
                    productionBatchDocumentModel,
                    productionBatchModel,
                    productionLocation,
                    dirtyQuantity - allocatedDirty);

                // The lot is reloaded with TradeLot and the product's egg-size mappings, because
                // AllocateByproductEggInputsAsync reads
                // productionLot.Product.ProductEggSizeMappings. The lot returned by
                // AllocateByproduct may not carry them.
                dirtyLot =await _lotService.FindByIdAsync(dirtyLot.Id.Value,[
                        "TradeLot",
                        "Product",
                        "Product.ProductEggSizeMappings",
                        "Product.ProductEggSizeMappings.EggSize"
                    ]);

                if (dirtyLot is null)
                    throw new Exception("dirtyLot is null");

                // Cracked eggs use breakageLossLocation where dirty eggs use productionLocation.
                // That location is the origin of the byproduct allocation and the destination of
                // the cracked input allocation.
                var crackedLot = await AllocateByproduct(
                    crackedProduct,
                    productionBatchDocumentModel,
                    productionBatchModel,
                    breakageLossLocation,
                    crackedQuantity - allocatedCracked);

                crackedLot = await _lotService.FindByIdAsync(crackedLot.Id.Value,[
                    "TradeLot",
                    "Product",
                    "Product.ProductEggSizeMappings",
                    "Product.ProductEggSizeMappings.EggSize"
                ]);

                if (crackedLot is null)
                    throw new Exception("crackedLot is null");

                // Allocate component line and allocation for Dirty Eggs
                await AllocateByproductEggInputsAsync(
                    productionRunModel,
                    productionBatchDocumentModel,
                    productionBatchModel,
                    productionRunSupplyBatch.ProductionRunSupply,
                    baseUnitUom,
                    productionLocation,
                    dirtyQuantity - allocatedDirty,
                    dirtyLot);

                // Allocate component line and allocation for Cracked Eggs
                await AllocateByproductEggInputsAsync(
                    productionRunModel,
                    productionBatchDocumentModel,
                    productionBatchModel,
                    productionRunSupplyBatch.ProductionRunSupply,
                    baseUnitUom,
                    breakageLossLocation,
                    crackedQuantity - allocatedCracked,
                    crackedLot);

                // The run is saved before the document. An exception from either save, or from
                // anything above, reaches the catch before CommitAsync.
                await SaveAsync(productionRunModel.GetEntity());
                await _documentService.SaveDocumentAsync(productionBatchDocumentModel.GetEntity());

                await transaction.CommitAsync();
            }
            catch
            {
                // Rolls back, then rethrows the original exception unchanged so callers see the
                // real cause.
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
    /// Adds quantity to the single allocation on this product's byproduct output line, creating the
    /// line and allocation first when needed, and returns that allocation's lot. The quantity may
    /// be negative when a repeat confirmation lowers a count. The batch must pass
    /// ProductionBatchUtil.IsComplete or this throws before anything changes.
    /// </summary>
    private async Task<Lot> AllocateByproduct(
        Product product,
        DocumentModel document,
        ProductionBatchModel productionBatch,
        Location productionLocation,
        decimal quantity)
    {
        if (!ProductionBatchUtil.IsComplete(productionBatch.GetEntity()))
            throw new Exception("Lote de produção Inválido");

        // Get or create the byproduct line
        var byproductProductLine = GetOrCreateByproductLine(document, product);

        // Get or create the allocation
        var allocation = await GetOrCreateByproductAllocation(
            byproductProductLine,
            product,
            document,
            productionBatch,
            productionLocation);

        // Update quantity
        allocation.Quantity += quantity;
        // Called after the allocation changes so the line reflects the new allocation quantity.
        byproductProductLine.RecalculateQuantity();
        // This may be an entity loaded without includes, which is why the caller reloads it by Id.
        return allocation.Lot;
    }

    /// <summary>
    /// Keeps at most one ProductionBatchByproductOutput line per product on the document. A new
    /// line starts at quantity 0 and is added to the document's lines so later calls find it.
    /// </summary>
    private DocumentLineModel GetOrCreateByproductLine(
        DocumentModel productionBatchDocument,
        Product product)
    {
        var line = productionBatchDocument.DocumentLines
            .FirstOrDefault(dl =>
                dl.DocumentLineType == DocumentLineType.ProductionBatchByproductOutput &&
                dl.ProductId == product.Id);

        if (line == null)
        {
            line = new DocumentLineModel(
                new DocumentLine
                {
                    DocumentLineType = DocumentLineType.ProductionBatchByproductOutput,
                    Product = product,
                    Quantity = 0
                });
            // Selects the UOM option matching the product's own UOM. First throws if the new line
            // offers no such option.
            var uomOption = line.UomOptions.First(u => u.Uom.Id == product.UOM.Id);
            line.SelectedUomOption = uomOption;
            productionBatchDocument.DocumentLines.Add(line);
        }

        return line;
    }

    /// <summary>
    /// Uses only the first allocation on the byproduct line. When there is none, it reuses the one
    /// industry egg lot matching this product, packing center, production date and sequence number,
    /// or creates that lot (and its trade lot if needed). It then attaches a new allocation to the
    /// line.
    /// </summary>
    private async Task<DocumentLineAllocationModel> GetOrCreateByproductAllocation(
        DocumentLineModel byproductLine,
        Product product,
        DocumentModel document,
        ProductionBatchModel productionBatch,
        Location productionLocation)
    {
        if (product.EggDefect == null)
            throw new Exception("EggDefect is null");
        
        // Lot code suffix: defect code "cracked" gives "D", any other defect gives "I". For
        // example, batch code B7 yields B7-D for cracked eggs.
        var suffix = product.EggDefect.Code == "cracked" ? "D" : "I";
        var allocation = byproductLine.DocumentLineAllocations.FirstOrDefault();
        if (allocation == null)
        {
            var lotFilter = new LotFilter
            {
                LotTypeIds = new List<Guid> { LotType.IndustryEggId },
                ProductId = product.Id,
                PackingCenterLocationId = productionBatch.PackingCenterLocation.Id,
                ProductionDate = productionBatch.ProductionDate,
                SequenceNumber = productionBatch.LotSequenceNumber
            };
            // The filter identifies a single production lot per product and batch, so the count
            // decides between reuse (1), failure (more than 1) and creation (0).
            var productionLots = await _lotService.GetAllAsync(null, lotFilter, [
                "TradeLot",
                "Product",
                "Product.ProductEggSizeMappings",
                "Product.ProductEggSizeMappings.EggSize"
            ], false);
            Console.WriteLine($"GetOrCreateByproductAllocation - productionLots.Count: {productionLots.Count}");
            if (productionLots.Count > 1)
                throw new Exception("Mais que um lote de produção encontrado para o produto.");
            
            Lot? productionLot = null;
            if (productionLots.Count == 1)
            {
                productionLot = productionLots.First();
            }
            else
            {
                // Trade lots are shared by code. An existing one is reused, and a new one is saved
                // and reloaded by its Id before use.
                var tradeLot = await _tradeLotService.FindByCodeAsync(productionBatch.TradeLotCode);
                if (tradeLot == null)
                {
                    tradeLot = new TradeLot
                    {
                        Code = productionBatch.TradeLotCode,
                        ProductionDate = productionBatch.ProductionDate,
                        EggProducerTypeCode = EggProducerTypeCode.IndustryEggPlant
                    };
                    var tradeLotId = await _tradeLotService.SaveAsync(tradeLot);
                    tradeLot = await _tradeLotService.FindByIdAsync(tradeLotId);
                    if(tradeLot == null)
                        throw new Exception("Failed to create Trade Lot.");
                }
                
                // Find Industry lot type
                var industryLotType = await _lotTypeService.FindByIdAsync(LotType.IndustryEggId);
                if (industryLotType == null)
                    throw new Exception("Industry Lot Type not found.");

                // The new lot copies its identity from the production batch: series, sequence
                // number, lay date, producer and packing center. It has no best-before date.
                var newProductionLot = new Lot
                {
                    Series = document.Series,
                    Code = $"{productionBatch.BatchCode}-{suffix}",
                    ProductionBatch = productionBatch.GetEntity(),
                    ProductionDate = productionBatch.ProductionDate,
                    SequenceNumber = productionBatch.LotSequenceNumber,
                    LotType = industryLotType,
                    PackingCenterLocation = productionBatch.PackingCenterLocation,
                    EggProductionSystem = productionBatch.EggProductionSystem,
                    EggProducerCode = productionBatch.EggProducerCode,
                    LayDate = productionBatch.LayDate,
                    BestBeforeDate = null,
                    Product = product,
                    TradeLot = tradeLot
                };

                // Saved immediately so the lot has an Id, then reloaded. A failed reload throws
                // and rolls back.
                var productionLotId = await _lotService.SaveAsync(newProductionLot);
                productionLot =  await _lotService.FindByIdAsync(productionLotId);
                if (productionLot == null)
                    throw new Exception("Failed to create Production Lot.");
            }
            // Create allocation
            allocation = new DocumentLineAllocationModel(
                new DocumentLineAllocation
                {
                    Product = product,
                    Lot = productionLot,
                    Quantity = byproductLine.Quantity,
                    OriginLocation = productionLocation,
                    DestinationLocation = document.DestinationLocation,
                    ProductionBatch = productionBatch.GetEntity()
                });
            
            // The allocation shares the line's UOM option so its quantity is in the line's unit.
            allocation.SelectedUomOption = byproductLine.SelectedUomOption;
            byproductLine.DocumentLineAllocations.Add(allocation);
        }

        return allocation;
    }


    /// <summary>
    /// Records the raw eggs behind a byproduct as a component allocation on the raw-egg input line,
    /// for Accumulator infeeds only. Allocations are matched by lay date, production system,
    /// producer, pavillion, batch, egg size and output lot. A matching allocation accumulates
    /// componentQuantity, while a new combination gets its own allocation linked to productionLot
    /// through EggSize and OutputLot.
    /// </summary>
    private async Task AllocateByproductEggInputsAsync(
        ProductionRunModel productionRunModel,
        DocumentModel productionBatchDocument,
        ProductionBatchModel currentProductionBatch,
        ProductionRunSupplyModel productionRunSupply,
        UOM baseUnitUom,
        Location productionLocation,
        decimal componentQuantity,
        Lot productionLot)
    {
        // Any other infeed type returns with no document changes.
        if (productionRunSupply.InfeedTypeCode != InfeedTypeCode.Accumulator)
            return;
        var products = await _productService.GetAllAsync(null, new ProductFilter
        {
            IsActive = true,
            ProductTypeIds = new List<Guid> { ProductType.RawEggId },
            EggProductionSystemIds = [productionRunSupply.EggProductionSystem.Id.Value],
            EggGradeId = EggGrade.AId
        }, ProductUtil.MinimalIncludes, false);

         // Exactly one active grade A raw egg product must exist for the supply's production
         // system. Zero or several throw.
         if (products.Count() != 1)
             throw new Exception("There should be exactly one product for the given EggProductionSystem and ProductType.");
         
         var hatcheryLotType = await _lotTypeService.FindByIdAsync(LotType.RawEggId);
         if (hatcheryLotType == null)
             throw new Exception("Hatchery Lot Type not found.");
         
         // The pavillion becomes the origin location of the allocation and part of its match key,
         // so it is required.
         if (productionRunSupply.Pavillion == null)
             throw new Exception("Pavillion is required for Accumulator infeed type.");
        var product = products.First();
        var line = GetOrCreateEggInputComponentLine(productionBatchDocument, product, baseUnitUom);
        // The hatchery lot is built on each call from today's date and the supply's producer site.
        // It is stored only when no matching allocation exists, and otherwise only supplies the
        // lay date and producer used for matching.
        var lot = LotUtil.CreateHatcheryLot(
            hatcheryLotType,
            productionBatchDocument.Series,
            product,
            DateTime.Today,
            productionRunSupply.EggProductionSystem,
            productionRunSupply.EggProducerSite.Code);
        
        // Only the first egg size mapped to the byproduct lot's product is used. With none mapped,
        // the method returns without touching any allocation.
        var eggSizes = productionLot.Product.ProductEggSizeMappings.Select(x => x.EggSize);
        var eggSize = eggSizes.FirstOrDefault();
        if(eggSize == null)
            return;
        // ProductionBatch is dereferenced with the null-forgiving operator, so each existing
        // allocation on this line is expected to carry a production batch.
        var allocation = line.DocumentLineAllocations
            .FirstOrDefault(dla => dla.Lot != null &&
                                     dla.Lot.LayDate == lot.LayDate &&
                                     dla.Lot.EggProductionSystemId == lot.EggProductionSystem.Id &&
                                     dla.Lot.EggProducerCode == lot.EggProducerCode &&
                                     dla.ProductId == product.Id &&
                                     dla.OriginLocationId == productionRunSupply.Pavillion.Id &&
                                     dla.ProductionBatch!.Id == currentProductionBatch.Id &&
                                     dla.EggSizeId == eggSize.Id &&
                                     dla.OutputLotId == productionLot.Id
                                     );
        if (allocation == null)
        {
            // The quantity is kept in base units. The unit ratio is 1 over the product UOM's
            // factor cast to long, so a factor of 30 gives 1/30.
            allocation = new DocumentLineAllocationModel(new DocumentLineAllocation
            {
                DocumentId = productionBatchDocument.Id.Value,
                DocumentLineId = line.Id,
                Product = product,
                ProductId = product.Id,
                UOMId = UOM.BaseUnitId,
                UOM = baseUnitUom,
                UOMToMainNumerator = 1,
                UOMToMainDenominator = (long)product.UOM.Factor,
                Quantity = 0,
                Lot = lot,
                LotId = lot?.Id,
                OriginLocation = productionRunSupply.Pavillion,
                DestinationLocation = productionLocation,
                ProductionBatch = currentProductionBatch.GetEntity(),
                
                // Set fields required to link replenished eggs to byproducts
                EggSize = eggSize,
                OutputLot = productionLot,
                OutputLotId = productionLot.Id
            });
            line.DocumentLineAllocations.Add(allocation);
        }
        
        // Update allocation quantity
        allocation.Quantity += componentQuantity;

        // Update line quantity
        line.RecalculateQuantity();
    }

    /// <summary>
    /// FinalizeProductionRunAsync
    /// </summary>
    public async Task FinalizeProductionRunAsync(
        Guid productionRunId,
        bool returnAllReplenishments)
    {
        // Uses the same gate as the other public methods, so finalizing cannot interleave with
        // confirming or finishing.
        await _saveGate.WaitAsync();

        try
        {
            // Joins a transaction already open on the context. In that case transaction is null,
            // and commit and rollback are left to whoever opened it; using on a null reference is
            // allowed.
            IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            using (transaction)
            {
                try
                {
                    var productionRun =
                        await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                    {
                        throw new ProductionRunNotFoundException("ProductionRun not found.");
                    }
                    var productionRunModel = new ProductionRunModel(productionRun);

                    // First throws if no status has code "finished", which ends in a rollback.
                    var productionRunStatuses = await _productionRunStatusService.GetAllAsync();
                    productionRunModel.ProductionRunStatus = productionRunStatuses
                        .First(ps => ps.Code == "finished");

                    // Replenishments are returned only on request, before the single save of the
                    // run.
                    if (returnAllReplenishments)
                        await ReturnAllReplenishmentsAsync(productionRunModel);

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
        }
        finally
        {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// FinishBatchAsync
    /// </summary>
    public async Task FinishBatchAsync(
        Guid productionRunId,
        Guid productionBatchId)
    {
        // Shares the gate and the ambient-transaction handling of FinalizeProductionRunAsync.
        await _saveGate.WaitAsync();

        try
        {       
            IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
            using (transaction)
            {
                try
                {
                    var productionRun =
                        await FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
                    if (productionRun == null)
                    {
                        throw new ProductionRunNotFoundException("ProductionRun not found.");
                    }
                    var productionRunModel = new ProductionRunModel(productionRun);

                    if (productionRunModel.EggGrader == null)
                    {
                        throw new EggGraderNotFoundException("EggGrader not found.");
                    }

                    var productionBatch = productionRunModel.ProductionBatches
                        .FirstOrDefault(x => x.Id == productionBatchId);
                    if (productionBatch == null)
                        throw new Exception("Lote de Produção não encontrado");

                    // The byproduct and finished-goods confirmations are required only when the
                    // batch has supply or product output. A batch with none can finish without
                    // them.
                    if (productionBatch.HasAnyProductionRunSupplyBatchWithOutput ||
                        productionBatch.HasAnyProductionRunProductBatchWithOutput)
                    {
                        if (!productionBatch.ByproductsConfirmed)
                            throw new Exception("Subprodutos não confirmados");
                        if (!productionBatch.FinishedGoodsConfirmed)
                            throw new Exception("Produtos acabados não confirmados");
                    }

                    // Set EndDateTime
                    var endDateTime = DateTime.Now;
                    // Stamped with local time from DateTime.Now.
                    productionBatch.EndDateTime = endDateTime;

                    // Remove active production run supplies
                    foreach (var prs in productionBatch.ActiveProductionRunSupplies.ToList())
                    {
                        // The active supplies are copied with ToList first, so removing them from
                        // the run's collection does not change the sequence being enumerated.
                        productionRunModel.ProductionRunSupplies.Remove(prs);
                    }
                    
                    // Set production run product state
                    var productionStates = await _productionStateRepository.GetAllAsync();
                    foreach (var prp in productionBatch.ActiveProductionRunProducts.ToList())
                    {
                        // Each active product is set to the "finished" production state. First
                        // throws if that state does not exist.
                        prp.ProductionState = productionStates.First(ps => ps.Code == "finished");
                    }

                    // Recalculate consumables quantity
                    var productionBatchDocument = await GetProductionBatchDocumentAsync(productionBatch);
                    // Consumables are recalculated before the document is marked confirmed and
                    // before either save.
                    await RecalculateConsumables(productionRunModel, productionBatch, productionBatchDocument);
                    
                    // Set Document Status
                    var documentStatuses = await _documentStatusService.GetAllAsync();
                    // The batch document becomes "confirmed" and is saved after the run, inside
                    // the same try so a failure rolls back.
                    productionBatchDocument.DocumentStatus =
                        documentStatuses.First(ds => ds.Code == "confirmed");

                    await SaveAsync(productionRunModel.GetEntity());
                    await _documentService.SaveDocumentAsync(productionBatchDocument.GetEntity());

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
        }
        finally
        {
            _saveGate.Release();
        }
    }
}
