/*
 * Confirms single finished boxes of a production run and activates egg supplies on it, each inside
 * a database transaction and behind a shared save gate. ConfirmBoxCoreAsync resolves the active
 * product by packaging GTIN and its current batch, gets the box through a caller-supplied
 * delegate, and marks it confirmed. It then calls AllocateFinishedProduct, which uses
 * GetOrCreateFinishedProductLine and GetOrCreateFinishedProductAllocation to find or create the
 * document line, lot and trade lot and add one unit. Input allocations follow, then the counters,
 * document and run are saved. ActivateSupplyAsync picks or creates the batch for a supply's scope,
 * closes a replaced batch's document, trims overlapping tracks from other active supplies and
 * saves the run.
 */
using Data.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Extensions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Registries;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
{
    /// <summary>
    /// Adds one finished unit to the batch document and returns the lot that unit was allocated to.
    /// The batch must pass ProductionBatchUtil.IsComplete, otherwise it throws before the document
    /// is touched.
    /// </summary>
    private async Task<Lot> AllocateFinishedProduct(ProductionRunProductModel productionRunProduct, DocumentModel document, ProductionBatchModel productionBatch, UOM baseUnitUom, Location productionLocation)
    {
        if (!ProductionBatchUtil.IsComplete(productionBatch.GetEntity()))
        {
            throw new Exception("Lote de produção Inválido");
        }
        DocumentLineModel finishedProductLine = GetOrCreateFinishedProductLine(document, productionRunProduct.Product, productionRunProduct.BOM, productionRunProduct.ProductPackaging);

        DocumentLineAllocationModel finishedProductAllocation = await GetOrCreateFinishedProductAllocation(document, finishedProductLine, productionRunProduct.Product, productionRunProduct.BOM, productionRunProduct.ProductPackaging, productionBatch, productionLocation);

        // The allocation is raised first and the line is recalculated after it, so the line's
        // quantity is recomputed from the changed allocation. For a freshly created line and
        // allocation, the allocation goes from 0 to 1.
        finishedProductAllocation.Quantity += 1m;
        finishedProductLine.RecalculateQuantity();
        return finishedProductAllocation.Lot;
    }

    /// <summary>
    /// Finds the finished-product line keyed by product, BOM, UOM and packaging, or adds a new
    /// zero-quantity line. The UOM is the packaging's UOMId when a packaging is given, otherwise
    /// the product's UOM. It throws when the product UOM is null or the packaging has no UOMId.
    /// </summary>
    private DocumentLineModel GetOrCreateFinishedProductLine(DocumentModel productionBatchDocument, Product product, BOM? bom, ProductPackaging? productPackaging)
    {
        if (product.UOM == null)
        {
            throw new Exception("GetOrCreateFinishedProductLine - product.UOM is null");
        }

        // Id.Value throws if the product's UOM has no Id.
        Guid uomId = product.UOM.Id.Value;

        if (productPackaging != null)
        {
            if (!productPackaging.UOMId.HasValue)
            {
                throw new Exception("GetOrCreateFinishedProductLine - productPackaging.UOMId is null");
            }
            uomId = productPackaging.UOMId.Value;
        }

        // Nullable ids are compared with ==, so a null BOM or packaging only matches a line whose
        // BOMId or ProductPackagingId is also null. A difference in any key produces a separate
        // line.
        DocumentLineModel? finishedProductLine = productionBatchDocument.DocumentLines.FirstOrDefault(dl =>
            dl.DocumentLineType == DocumentLineType.FinishedProduct
            && dl.ProductId == product.Id
            && dl.BOMId == bom?.Id
            && dl.UOMId == uomId
            && dl.ProductPackagingId == productPackaging?.Id
        );

        if (finishedProductLine == null)
        {
            // The UOM is not set on the entity here. It is chosen from the line's UomOptions
            // below.
            finishedProductLine = new DocumentLineModel(new DocumentLine()
            {
                DocumentLineType = DocumentLineType.FinishedProduct,
                Product = product,
                BOM = bom,
                ProductPackaging = productPackaging,
                Quantity = 0
            });
            // Writes the wanted UOM id and each offered option id to the console, which shows the
            // candidates when the lookup below throws.
            Console.WriteLine($"uomId: {uomId}");
            foreach (UomOption uo in finishedProductLine.UomOptions)
            {
                Console.WriteLine($"uo.Uom.Id: {uo.Uom.Id}");
            }

            // The new line must offer an option whose Uom.Id equals the UOM picked above,
            // otherwise it throws and the line is never added.
            UomOption? uomOption = finishedProductLine.UomOptions.FirstOrDefault(u => u.Uom.Id == uomId);
            if (uomOption == null)
            {
                throw new Exception("GetOrCreateFinishedProductLine - uomOption is null");
            }
            finishedProductLine.SelectedUomOption = uomOption;

            // Adding the line to the document lets later calls with the same keys find it instead
            // of creating another.
            productionBatchDocument.DocumentLines.Add(finishedProductLine);
        }
        return finishedProductLine;
    }

    /// <summary>
    /// Returns the line's first allocation. A new allocation, with its lot and possibly a trade
    /// lot, is created only when the line has none, so every unit counted through this path lands
    /// on that one allocation and lot.
    /// </summary>
    private async Task<DocumentLineAllocationModel> GetOrCreateFinishedProductAllocation(DocumentModel document, DocumentLineModel finishedProductLine, Product product, BOM? bom, ProductPackaging? productPackaging, ProductionBatchModel productionBatch, Location productionLocation)
    {
        DocumentLineAllocationModel? finishedProductAllocation = finishedProductLine.DocumentLineAllocations.FirstOrDefault();
        if (finishedProductAllocation == null)
        {
            Lot? lot = null;
            // The filter identifies the lot by finished-product type, product, packing centre,
            // document date and the batch's lot sequence number. A null PackingCenterLocation on
            // the batch causes a NullReferenceException here.
            LotFilter lotFilter = new()
            {
                LotTypeIds = new(1) { LotType.FinishedProductId },
                ProductId = product.Id,
                PackingCenterLocationId = productionBatch.PackingCenterLocation!.Id,
                ProductionDate = document.Date,
                SequenceNumber = productionBatch.LotSequenceNumber
            };
            List<Lot> lots = await _lotService.GetAllAsync(null, lotFilter, ["TradeLot", "Product", "Product.ProductEggSizeMappings", "Product.ProductEggSizeMappings.EggSize"]);
            // More than one match throws, exactly one is reused, and none leads to creating a lot
            // below.
            if (lots.Count > 1)
            {
                throw new Exception("Mais que um lote de produção encontrado para o produto.");
            }
            if (lots.Count == 1)
            {
                lot = lots.First();
            }
            else
            {
                // The trade lot is looked up by the batch's TradeLotCode. If it is missing, it is
                // created with the document date and the Company producer type, then reloaded by
                // its new id.
                TradeLot? tradeLot = await _tradeLotService.FindByCodeAsync(productionBatch.TradeLotCode);
                if (tradeLot == null)
                {
                    tradeLot = new()
                    {
                        Code = productionBatch.TradeLotCode,
                        ProductionDate = document.Date,
                        EggProducerTypeCode = EggProducerTypeCode.Company
                    };
                    Guid tradeLotId = await _tradeLotService.SaveAsync(tradeLot);
                    tradeLot = await _tradeLotService.FindByIdAsync(tradeLotId);
                }

                LotType lotType = await _lotTypeService.FindByIdAsync(LotType.FinishedProductId);
                // The new lot copies its series and date from the document and its code, sequence
                // number, packing centre, producer data, lay date and best-before date from the
                // batch.
                lot = new()
                {
                    Series = document.Series,
                    Code = productionBatch.BatchCode,
                    ProductionDate = document.Date,
                    SequenceNumber = productionBatch.LotSequenceNumber,
                    LotType = lotType,
                    PackingCenterLocation = productionBatch.PackingCenterLocation,
                    EggProductionSystem = productionBatch.EggProductionSystem,
                    EggProducerCode = productionBatch.EggProducerCode,
                    LayDate = productionBatch.LayDate,
                    BestBeforeDate = productionBatch.BestBeforeDate,
                    Product = product,
                    TradeLot = tradeLot,
                };

                // The lot is saved and then reloaded by id. A missing result after the reload
                // throws.
                Guid lotId = await _lotService.SaveAsync(lot);
                lot = await _lotService.FindByIdAsync(lotId);
                if (lot == null)
                {
                    throw new Exception("Erro ao criar lote de produção.");
                }
            }

            // The allocation starts at the line's current quantity, which for a new line is 0. The
            // caller then adds one. Stock moves from the production location to the document's
            // destination location.
            finishedProductAllocation = new DocumentLineAllocationModel(new DocumentLineAllocation()
            {
                Product = product,
                ProductPackaging = finishedProductLine.ProductPackaging,
                Lot = lot,
                Quantity = finishedProductLine.Quantity,
                OriginLocation = productionLocation,
                DestinationLocation = document.DestinationLocation,
                ProductionBatch = productionBatch.GetEntity()
            });

            // The allocation's UOM option must match the line's UOMId, which comes from the option
            // selected when the line was built.
            UomOption? uomOption = finishedProductAllocation.UomOptions.FirstOrDefault(u => u.Uom.Id == finishedProductLine.UOMId);
            if (uomOption == null)
            {
                throw new Exception("GetOrCreateFinishedProductLine - uomOption is null");
            }
            finishedProductAllocation.SelectedUomOption = uomOption;

            // Registering the allocation on the line means the next call returns it through
            // FirstOrDefault.
            finishedProductLine.DocumentLineAllocations.Add(finishedProductAllocation);
        }

        return finishedProductAllocation;
    }

    /// <summary>
    /// Confirms one box of the product whose packaging GTIN equals gtin and returns its box code.
    /// The caller's getOrCreateBoxAsync decides which box is used for the product batch. Confirming
    /// an already confirmed box returns its code without any change.
    /// </summary>
    private async Task<string> ConfirmBoxCoreAsync(Guid productionRunId, Guid productionBatchId, string gtin, Func<ProductionRunProductBatchModel, Task<ProductionRunBoxModel>> getOrCreateBoxAsync)
    {
        // The finally below releases the gate on every exit, including the early return and any
        // exception.
        await _saveGate.WaitAsync();

        try
        {
            // A transaction is opened only when the context has none. Otherwise transaction stays
            // null, and commit and rollback are left to whoever owns the outer transaction.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                // ---- 1) Load ProductionRun
                ProductionRun productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes)
                    ?? throw new ProductionRunNotFoundException("ProductionRun not found.");

                var productionRunModel = new ProductionRunModel(productionRun);

                // ---- 2) Resolve Product/Packaging context
                ProductionRunProductModel? productionRunProduct =
                    productionRunModel.ActiveProductionRunProducts.FirstOrDefault(prp => prp.ProductPackaging?.GTIN == gtin)
                    ?? throw new ProductionRunProductNotFoundException();

                // Both the product's current product batch and that batch's production batch are
                // required.
                ProductionRunProductBatchModel? productionRunProductBatch = productionRunProduct.CurrentProductionRunProductBatch;
                ProductionBatchModel? currentProductionBatch = productionRunProductBatch?.ProductionBatch;

                if (productionRunProductBatch == null || currentProductionBatch == null)
                {
                    throw new ProductionBatchNotFoundException();
                }

                // Swaps in the instance with the same Id from
                // productionRunModel.ProductionBatches. It throws if the run does not list that
                // batch.
                currentProductionBatch =
                    productionRunModel.ProductionBatches.FirstOrDefault(pb => pb.Id == currentProductionBatch.Id)
                    ?? throw new ProductionBatchNotFoundException();

                // ---- 3) Get-or-create box
                ProductionRunBoxModel productionRunBox = await getOrCreateBoxAsync(productionRunProductBatch);

                // If already confirmed, no changes
                if (productionRunBox.ConfirmedAt.HasValue)
                    return productionRunBox.BoxCode;

                // One timestamp is shared by ConfirmedAt and LabeledAt.
                DateTime now = DateTime.Now;

                // ---- 4) Apply confirmation effects
                productionRunBox.ConfirmedAt = now;

                // Only a box without LabeledAt raises the reported quantities, so a box labelled
                // earlier is not reported twice. An unlabelled box raises both ReportedQuantity
                // values by 1 and gets LabeledAt equal to ConfirmedAt.
                if (!productionRunBox.LabeledAt.HasValue)
                {
                    productionRunBox.LabeledAt = now;

                    productionRunProductBatch.ReportedQuantity += 1m;
                    productionRunProduct.ReportedQuantity += 1m;
                }

                // ----5) Update quantities + allocate
                DocumentModel productionBatchDocument = await GetProductionBatchDocumentAsync(currentProductionBatch);

                // The base unit and the production location must both exist, otherwise the
                // confirmation throws and rolls back.
                UOM? baseUnitUom = await _uomService.FindByIdAsync(UOM.BaseUnitId);
                if (baseUnitUom == null)
                {
                    throw new Exception("baseUnitUom is null");
                }

                Location? productionLocation = await _locationService.FindByIdAsync(Location.ProductionId);
                if (productionLocation == null)
                {
                    throw new Exception("productionLocation is null");
                }

                // The component quantity is the product of the two values, for example a BOM
                // quantity of 6 and a packaging quantity of 10 give 60. That value is passed to
                // the egg input allocation.
                var (bomQuantity, packagingQuantity) = GetBomAndPackagingQuantities(productionRunProduct);
                decimal componentQuantity = bomQuantity * packagingQuantity;

                // Replenishments are computed from a new ProductionRunModel over the same entity,
                // before the finished unit is allocated.
                List<ProductionReplenishmentModel> replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(new ProductionRunModel(productionRun), productionRunProduct.Id, false, false, false);

                // The returned lot is reloaded with its trade lot, product and egg-size mappings
                // included. The input allocations below all receive this lot.
                Lot? productionLot = await AllocateFinishedProduct(productionRunProduct, productionBatchDocument, currentProductionBatch, baseUnitUom, productionLocation);
                productionLot = await _lotService.FindByIdAsync(productionLot.Id!.Value, ["TradeLot", "Product", "Product.ProductEggSizeMappings", "Product.ProductEggSizeMappings.EggSize"]);
                if (productionLot == null)
                    throw new Exception("productionLot is null");

                await AllocateEggInputsAsync(productionRunModel, productionRunProduct, productionBatchDocument, currentProductionBatch, replenishments, baseUnitUom, productionLocation, componentQuantity, productionLot);

                AllocateBomPackingMaterials(productionRunProduct, productionBatchDocument, currentProductionBatch, replenishments, productionLocation, packagingQuantity, productionLot);

                AllocatePackagingMaterials(productionRunProduct, productionBatchDocument, currentProductionBatch, replenishments, productionLocation, productionLot);

                // Produced quantities rise by one on the product batch, the product and the
                // document, after all allocations have succeeded.
                productionRunProductBatch.Quantity += 1m;
                productionRunProduct.Quantity += 1m;
                productionBatchDocument.QuantityProduced += 1m;

                // The document is saved before the run. Both saves fall inside the transaction
                // when this method opened one.
                await _documentService.SaveDocumentAsync(productionBatchDocument.GetEntity());
                await SaveAsync(productionRunModel.GetEntity());

                if (transaction != null)
                    await transaction.CommitAsync();

                return productionRunBox.BoxCode;
            }
            catch
            {
                // Rolls back only a transaction this method opened, then rethrows the original
                // exception.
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
    /// Activates a supply on a run. It either keeps the current batch for the supply's scope,
    /// updating its dates and trade code, or creates a new batch and closes the old one. It then
    /// removes overlapping tracks from other active supplies and marks this supply active. It uses
    /// the same gate and transaction pattern as ConfirmBoxCoreAsync.
    /// </summary>
    public async Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _saveGate.WaitAsync();
        try
        {
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                ProductionRun productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes) ?? throw new ProductionRunNotFoundException("ProductionRun not found.");
                // The run must have an EggGraderId, which selects the main production terminal.
                Guid terminalId = productionRun.EggGraderId ?? throw new ProductionRunNotFoundException("EggGraderId is null.");

                Terminal productionTerminal = await _terminalHelperService.GetMainProductionTerminalAsync(productionRun.EggGraderId!.Value);

                // The terminal needs a trade lot code algorithm key, and the registry must resolve
                // that key to an algorithm.
                if (string.IsNullOrWhiteSpace(productionTerminal.TradeLotCodeAlgorithmKey))
                {
                    throw new Exception("Algoritmo de código de lote comercial não configurado para o terminal.");
                }
                ITradeLotCodeAlgorithm algorithm = _tradeLotCodeAlgorithmRegistry.GetByKey(productionTerminal.TradeLotCodeAlgorithmKey!);
                if (algorithm == null)
                {
                    throw new Exception("Algoritmo de código de lote comercial não encontrado. (key = " + productionTerminal.TradeLotCodeAlgorithmKey + ")");
                }

                var productionRunModel = new ProductionRunModel(productionRun);
                ProductionRunSupplyModel? productionRunSupply = productionRunModel.ProductionRunSupplies.FirstOrDefault(prs => prs.Id == productionRunSupplyId);
                if (productionRunSupply == null)
                {
                    throw new Exception("Fornecimento não encontrado");
                }

                // The supply's tracks must map to at least one lane group, otherwise it throws.
                List<LaneGroup> scopeGroups = productionRunModel.GetLaneGroupsForTracks(productionRunSupply.Tracks);
                if (scopeGroups.Count == 0)
                {
                    throw new Exception("Erro interno - scope inválido.");
                }

                ProductionBatchModel? nextProductionBatch = null;

                ProductionBatchModel? currentProductionBatch;
                // A run limited to one concurrent batch uses its first active batch. Otherwise the
                // current batch is chosen for the scope's lane groups.
                if (productionRunModel.MaxConcurrentBatches == 1)
                {
                    currentProductionBatch = productionRunModel.ActiveProductionBatches.FirstOrDefault();
                }
                else
                {
                    currentProductionBatch = productionRunModel.GetCurrentBatchForScope(scopeGroups);
                }

                if (currentProductionBatch == null)
                {
                    System.Console.WriteLine("currentProductionBatch is null");
                    nextProductionBatch = await CreateNewProductionBatch(productionRunModel, productionRunSupply, algorithm);

                }
                else
                {
                    System.Console.WriteLine("currentProductionBatch: " + currentProductionBatch.BatchCode);

                    // A new batch can start only if the current one has byproducts or finished
                    // goods confirmed. Either one is enough, and the check throws only when both
                    // are unconfirmed.
                    if (currentProductionBatch.MustStartNewBatchFor(productionRunSupply))
                    {
                        if (!currentProductionBatch.ByproductsConfirmed && !currentProductionBatch.FinishedGoodsConfirmed)
                        {
                            throw new Exception("Lote de Produção não confirmado");
                        }
                        nextProductionBatch = await CreateNewProductionBatch(productionRunModel, productionRunSupply, algorithm);
                    }
                    else
                    {
                        // The current batch is kept and restarted with a fresh trade lot code and
                        // the supply's producer data. Best-before is the lay date plus 28 days,
                        // for example day 0 gives day 28. A null lay date leaves best-before null.
                        DateTime? layDate = productionRunSupply.LayDate;
                        DateTime? bestBefore = layDate?.AddDays(28);
                        string? tradeCode = await algorithm.GenerateAsync(new TradeLotGenerationContext
                        {
                            ProductionDate = productionRunModel.Date,
                            EggProducerSite = productionRunSupply.EggProducerSite,
                        });

                        nextProductionBatch = currentProductionBatch;
                        nextProductionBatch.StartDateTime = DateTime.Now;
                        nextProductionBatch.EndDateTime = null;
                        nextProductionBatch.TradeLotCode = tradeCode;
                        nextProductionBatch.EggProductionSystem = productionRunSupply.EggProductionSystem;
                        nextProductionBatch.EggProducerCode = productionRunSupply.EggProducerSite!.Code;
                        nextProductionBatch.LayDate = layDate;
                        nextProductionBatch.BestBeforeDate = bestBefore;

                    }
                }

                // States and statuses are loaded once and used in the searches below.
                var productionStates = await _productionStateRepository.GetAllAsync();
                var productionRunSupplyStatuses = await _productionRunSupplyStatusRepository.GetAllAsync();
                if (currentProductionBatch != null)
                {
                    // Only a real change of batch ends the old one. Its consumables are
                    // recalculated and its document is set to the first status in the Closed
                    // grouping and saved.
                    if (currentProductionBatch.Id != nextProductionBatch.Id)
                    {
                        DateTime end = DateTime.Now;
                        currentProductionBatch.EndDateTime = end;

                        DocumentModel productionBatchDocument = await GetProductionBatchDocumentAsync(currentProductionBatch);
                        await RecalculateConsumables(productionRunModel, currentProductionBatch, productionBatchDocument);
                        List<DocumentStatus> closedDocumentStatus = await _documentStatusService.GetAllAsync(null, false);
                        productionBatchDocument.DocumentStatus = closedDocumentStatus.First(ds => ds.Grouping == DocumentStatusGrouping.Closed);

                        await _documentService.SaveDocumentAsync(productionBatchDocument.GetEntity());

                        // When the egg production system changes, the old batch's products return
                        // to the start state. Otherwise each product gets a new product batch
                        // pointing at the next batch.
                        if (currentProductionBatch.EggProductionSystem!.Id != nextProductionBatch.EggProductionSystem!.Id)
                        {
                            foreach (ProductionRunProductModel prp in currentProductionBatch.ProductionRunProducts)
                            {
                                prp.ProductionState = productionStates.First(ps => ps.IsStart);
                            }

                        }
                        else
                        {
                            foreach (ProductionRunProductModel prp in currentProductionBatch.ProductionRunProducts)
                            {
                                var productionRunProductBatch = new ProductionRunProductBatch()
                                {
                                    ProductionBatchId = nextProductionBatch.Id
                                };
                                prp.ProductionRunProductBatches.Add(new ProductionRunProductBatchModel(productionRunProductBatch, prp));
                            }
                        }
                    }
                }

                // A single-batch run considers all active supplies. Otherwise only supplies in the
                // scope whose status grouping is Active are considered.
                var activeSupplies = new List<ProductionRunSupplyModel>();
                if (productionRunModel.MaxConcurrentBatches == 1)
                {
                    activeSupplies = productionRunModel.ActiveProductionRunSupplies.ToList();
                }
                else
                {
                    activeSupplies = productionRunModel.SuppliesInScope(scopeGroups).Where(prs => prs.ProductionRunSupplyStatus?.Grouping == ProductionRunSupplyStatusGrouping.Active).ToList();
                }
                var currentProductionRunSupplies = new List<ProductionRunSupplyModel>();

                // The activated supply is skipped. A supply with a different egg production system
                // is removed whole. A supply with the same system loses the tracks it shares, for
                // example {1,2,3} minus activated {2,3} leaves {1}. It is removed only if no
                // tracks remain.
                foreach (var supply in activeSupplies)
                {
                    if (supply.Id == productionRunSupply.Id)
                    {
                        continue;
                    }

                    if (supply.EggProductionSystem!.Id != productionRunSupply.EggProductionSystem!.Id)
                    {
                        currentProductionRunSupplies.Add(supply);
                        continue;
                    }

                    // remove active tracks from supply
                    foreach (int track in supply.Tracks.Where(t => productionRunSupply.Tracks.Contains(t)).ToList())
                    {
                        supply.Tracks.Remove(track);
                    }

                    // if no tracks, remove supply
                    if (supply.Tracks.Count == 0)
                    {
                        currentProductionRunSupplies.Add(supply);
                    }

                }

                // Removal happens after the loop so the list is not changed while it is being
                // iterated.
                foreach (var supply in currentProductionRunSupplies)
                {
                    productionRunModel.ProductionRunSupplies.Remove(supply);
                }

                // The supply is linked to the next batch only once, so activating it again for the
                // same batch adds no duplicate link.
                productionRunSupply.ProductionRunSupplyStatus = productionRunSupplyStatuses.First(s => s.Grouping == ProductionRunSupplyStatusGrouping.Active);
                if (productionRunSupply.ProductionRunSupplyBatches.FirstOrDefault(psb => psb.ProductionBatchId == nextProductionBatch.Id) == null)
                {
                    var productionRunSupplyBatch = new ProductionRunSupplyBatch()
                    {
                        ProductionBatchId = nextProductionBatch.Id
                    };

                    productionRunSupply.ProductionRunSupplyBatches.Add(new ProductionRunSupplyBatchModel(productionRunSupplyBatch, productionRunSupply));
                }

                // After activation, no supply in the run keeps IsNext set.
                foreach (var supply in productionRunModel.ProductionRunSupplies.Where(prs => prs.IsNext))
                {
                    supply.IsNext = false;
                }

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

}
