/*
 * Manages production runs for an egg grader. It starts production for a run product, moves lanes
 * away from other products, makes sure each production batch has its document, flags batches as
 * awaiting confirmation, and works out BOM and packaging quantities. Starting production runs in a
 * fixed order: it checks the supply, the active batch and the replenishments, then takes over
 * shared lanes, sets the start date, links the batch and finally marks the product in progress.
 * The batch document is looked up first and created only when none exists, using the series of the
 * grader's main production terminal. Confirmation changes are saved under the inherited
 * `_saveGate` and a database transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Reports;
using Shared.Common.Registries;
using Shared.Common.Services;
using Shared.Common.Validators;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using Shared.Events.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Services;

public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
{
    private readonly ProductionRunValidator _productionRunValidator = new();
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ILotService _lotService;
    private readonly ILotTypeService _lotTypeService;
    private readonly IProductService _productService;
    private readonly IProductionBatchRepository _productionBatchRepository;
    private readonly IProductionBatchService _productionBatchService;
    private readonly ProductionReplenishmentService _productionReplenishmentService;
    private readonly IProductionRunRepository _productionRunRepository;
    private readonly IProductionRunBoxRepository _productionRunBoxRepository;
    private readonly IProductionRunProductRepository _productionRunProductRepository;
    private readonly IProductionRunProductBatchRepository _productionRunProductBatchRepository;
    private readonly IProductionRunStatusService _productionRunStatusService;
    private readonly IProductionRunSupplyRepository _productionRunSupplyRepository;
    private readonly IProductionRunSupplyBatchRepository _productionRunSupplyBatchRepository;
    private readonly IProductionRunSupplyStatusRepository _productionRunSupplyStatusRepository;
    private readonly IProductionStateRepository _productionStateRepository;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly StockMovementHelperService _stockMovementHelperService;
    private readonly ITerminalService _terminalService;
    private readonly TerminalHelperService _terminalHelperService;
    private readonly ITradeLotService _tradeLotService;
    private readonly IUOMService _uomService;

    private readonly TradeLotCodeAlgorithmRegistry _tradeLotCodeAlgorithmRegistry = new();

    /// <summary>
    /// The context, the run repository and the event store go to the base class, and the run
    /// repository is also kept in `_productionRunRepository` for the run-specific queries used
    /// below.
    /// </summary>
    public DBProductionRunService(
        AppDbContext dbContext
        , IDocumentService documentService
        , IDocumentStatusService documentStatusService
        , IDocumentTypeService documentTypeService
        , IInventoryService inventoryService
        , ILocationService locationService
        , ILotService lotService
        , ILotTypeService lotTypeService
        , IProductService productService
        , IProductionBatchRepository productionBatchRepository
        , IProductionBatchService productionBatchService
        , ProductionReplenishmentService productionReplenishmentService
        , IProductionRunRepository productionRunRepository
        , IProductionRunBoxRepository productionRunBoxRepository
        , IProductionRunProductRepository productionRunProductRepository
        , IProductionRunProductBatchRepository productionRunProductBatchRepository
        , IProductionRunStatusService productionRunStatusService
        , IProductionRunSupplyRepository productionRunSupplyRepository
        , IProductionRunSupplyBatchRepository productionRunSupplyBatchRepository
        , IProductionRunSupplyStatusRepository productionRunSupplyStatusRepository
        , ISequenceCounterService sequenceCounterService
        , StockMovementHelperService stockMovementHelperService
        , IProductionStateRepository productionStateRepository
        , ITerminalService terminalService
        , TerminalHelperService terminalHelperService
        , ITradeLotService tradeLotService
        , IUOMService uomService
        , IEntityEventStore entityEventStore
        ) : base(dbContext, productionRunRepository, entityEventStore)
    {
        _documentService = documentService;
        _documentStatusService = documentStatusService;
        _documentTypeService = documentTypeService;
        _locationService = locationService;
        _lotService = lotService;
        _lotTypeService = lotTypeService;
        _inventoryService = inventoryService;
        _productService = productService;
        _productionBatchRepository = productionBatchRepository;
        _productionBatchService = productionBatchService;
        _productionReplenishmentService = productionReplenishmentService;
        _productionRunRepository = productionRunRepository;
        _productionRunBoxRepository = productionRunBoxRepository;
        _productionRunProductRepository = productionRunProductRepository;
        _productionRunProductBatchRepository = productionRunProductBatchRepository;
        _productionRunStatusService = productionRunStatusService;
        _productionRunSupplyRepository = productionRunSupplyRepository;
        _productionRunSupplyBatchRepository = productionRunSupplyBatchRepository;
        _productionRunSupplyStatusRepository = productionRunSupplyStatusRepository;
        _sequenceCounterService = sequenceCounterService;
        _stockMovementHelperService = stockMovementHelperService;
        _productionStateRepository = productionStateRepository;
        _terminalService = terminalService;
        _terminalHelperService = terminalHelperService;
        _tradeLotService = tradeLotService;
        _uomService = uomService;
    }

    /// <summary>
    /// Any failed precondition throws before the run product is changed: no supply for the product,
    /// no active batch on that supply, or missing replenishments. Later steps assume the product
    /// has a saved `Id` and that `productionStates` contains an "inProgress" entry.
    /// </summary>
    private async Task _StartProductionAsync(ProductionRunProductModel productionRunProductModel, List<ProductionState> productionStates)
    {
        var productionRun = productionRunProductModel.ProductionRun;

        ProductionRunSupplyModel? supply = productionRun.GetSupplyForProduct(productionRunProductModel);

        if (supply == null)
        {
            throw new Exception("Fornecimento não encontrado");
        }

        ProductionBatchModel? currentProductionBatch = supply.ActiveProductionBatch;

        if (currentProductionBatch is null)
        {
            throw new Exception("Nenhum lote de produção ativo");
        }

        if (!await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(productionRun, productionRunProductModel.Id!.Value, false))
        {
            throw new Exception("Fornecimento insuficiente para iniciar produção");
        }

        // Lanes are taken over before this product is marked in progress, so that other products
        // that lose all their lanes are stopped first.
        await AdjustOtherProductionsLanes(productionRunProductModel);

        // The start date is only set the first time, so restarting a stopped product keeps its
        // first start.
        if (productionRunProductModel.StartDate is null)
        {
            productionRunProductModel.StartDate = DateTime.Now;
        }

        // A product-batch link is added only when none exists for the active batch, so starting
        // again on the same batch adds no duplicate. The new link carries only
        // `ProductionBatchId`.
        var productionRunProductBatch = productionRunProductModel.ProductionRunProductBatches.FirstOrDefault(x => x.ProductionBatch.Id == currentProductionBatch.Id);

        if (productionRunProductBatch == null)
        {
            var newProductionRunProductBatch = new ProductionRunProductBatch()
            {
                ProductionBatchId = currentProductionBatch.Id
            };
            var productionRunBatchModel = new ProductionRunProductBatchModel(
                newProductionRunProductBatch,
                productionRunProductModel
            );

            productionRunProductModel.ProductionRunProductBatches.Add(productionRunBatchModel);
        }

        // `First` throws `InvalidOperationException` if `productionStates` has no state coded
        // "inProgress".
        productionRunProductModel.ProductionState = productionStates.First(ps => ps.Code == "inProgress");
    }

    /// <summary>
    /// Every other active product of the run loses each lane it shares with the given product. For
    /// example, if this product has lanes {1,2}, one with {2,3} keeps {3}, and one with only {1}
    /// ends up empty. An empty one that was "inProgress" becomes "stopped". The states are loaded
    /// here from the repository rather than taken from the caller.
    /// </summary>
    private async Task AdjustOtherProductionsLanes(ProductionRunProductModel productionRunProductModel)
    {
        var productionRun = productionRunProductModel.ProductionRun;

        //Resolve Lanes
        var productionStates = await _productionStateRepository.GetAllAsync();

        foreach (var prp in productionRun.ActiveProductionRunProducts)
        {
            // Skips the product being started so that it keeps its own lanes.
            if (prp == productionRunProductModel)
            {
                continue;
            }
            // `ToList` copies the matches first, because removing from `prp.Lanes` while
            // enumerating it directly would throw.
            foreach (var lane in prp.Lanes.Where(lane => productionRunProductModel.Lanes.Contains(lane)).ToList())
            {
                prp.Lanes.Remove(lane);
            }

            // A product left with no lanes in any state other than "inProgress" keeps its state.
            if (prp.Lanes.Count == 0 && prp.ProductionState.Code == "inProgress")
            {
                prp.ProductionState = productionStates.First(ps => ps.Code == "stopped");
            }
        }
    }

    public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null) =>
        await _productionRunRepository.FindUnfinishedByEggGraderIdAsync(eggGraderId, includes);

    public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null) =>
        await _productionRunRepository.GetUnfinishedAsync(includes);

    /// <summary>
    /// Returns the batch's document loaded with `DocumentUtil.DocumentLPIncludes`, creating it if
    /// needed. After creation the document is read again by its returned id so that the model has
    /// the same includes as a found document.
    /// </summary>
    private async Task<DocumentModel> GetProductionBatchDocumentAsync(ProductionBatchModel productionBatch)
    {
        var document = await _documentService.FindByProductionBatchIdAsync(productionBatch.Id!.Value, DocumentUtil.DocumentLPIncludes);
        if (document is null)
        {
            var productionBatchDocument = await CreateProductionBatchDocument(productionBatch);
            document = await _documentService.FindByIdAsync(productionBatchDocument, DocumentUtil.DocumentLPIncludes);
        }

        // Also covers the case where a newly created document cannot be read back.
        if (document is null)
        {
            throw new ProductionBatchDocumentNotFoundException();
        }

        return new DocumentModel(document);
    }

    /// <summary>
    /// The series comes from the grader's main production terminal. A terminal without a series
    /// throws, because a document cannot be created without one.
    /// </summary>
    public async Task<Series> DeduceProductionSeriesAsync(Guid eggGraderId)
    {
        var terminal = await _terminalHelperService.GetMainProductionTerminalAsync(eggGraderId);
        if (terminal.Series is null)
        {
            throw new Exception("Não foi possível deduzir serie de produção");
        }

        return terminal.Series;
    }

    /// <summary>
    /// Builds a new document of type "LP" with status "in_progress". It is dated now, copies the
    /// grader and the origin and destination locations from the run, starts with zero quantity
    /// produced, and points to the batch by id. `First` throws if either code is missing. The id
    /// returned by `SaveDocumentAsync` is what the caller uses to reload the document.
    /// </summary>
    private async Task<Guid> CreateProductionBatchDocument(ProductionBatchModel productionBatch)
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        var documentStatuses = await _documentStatusService.GetAllAsync();

        // Requires the batch's run to have an `EggGraderId`; `!.Value` throws otherwise.
        var series = await DeduceProductionSeriesAsync(productionBatch.ProductionRun.EggGraderId!.Value);

        var documentType = documentTypes.First(dt => dt.Code == "LP");
        var documentStatus = documentStatuses.First(ds => ds.Code == "in_progress");

        var document = new Document()
        {

            Date = DateTime.Now,
            Series = series,
            DocumentType = documentType,
            DocumentStatus = documentStatus,

            EggGrader = productionBatch.ProductionRun.EggGrader.GetEntity(),
            OriginLocation = productionBatch.ProductionRun.OriginLocation,
            DestinationLocation = productionBatch.ProductionRun.DestinationLocation,

            QuantityProduced = 0,

            ProductionBatchId = productionBatch.Id
        };

        return await _documentService.SaveDocumentAsync(document);
    }

    /// <summary>
    /// Holds `_saveGate` for the whole transaction, so other saves that wait on the same gate
    /// cannot interleave with this one. On any error the transaction is rolled back and the
    /// exception is rethrown. The gate is released in `finally` whether the work succeeded or
    /// failed.
    /// </summary>
    public async Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
    {
        await _saveGate.WaitAsync();
        try
        {
            using var transaction = await _dbContext.Database.BeginTransactionAsync();
            try
            {
                // The run is loaded with `ProductionRunUtil.Includes` so that its
                // `ProductionBatches` are available for the lookup below.
                var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes) ?? throw new ProductionRunNotFoundException("ProductionRun not found.");

                // A missing batch, or a run with no batch collection, raises the same exception
                // type as a missing run, with a different message.
                var productionBatch = productionRun.ProductionBatches?.FirstOrDefault(pb => pb.Id == productionBatchId) ?? throw new ProductionRunNotFoundException("ProductionBatch not found.");

                productionBatch.IsAwaitingConfirmation = value;

                await _productionBatchRepository.UpdateAsync(productionBatch);

                await transaction.CommitAsync();
            }
            catch
            {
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
    /// Loads the grader's unfinished run with the standard includes and throws
    /// `ProductionRunNotFoundException` instead of returning null.
    /// </summary>
    private async Task<ProductionRun> GetUnfinishedProductionRunAsync(Guid eggGraderId)
    {
        ProductionRun? productionRun = await FindUnfinishedByEggGraderIdAsync(eggGraderId, ProductionRunUtil.Includes);
        if (productionRun is null)
        {
            throw new ProductionRunNotFoundException("ProductionRun not found.");
        }

        return productionRun;
    }

    /// <summary>
    /// Each value defaults to 1 when the product has no packaging or no BOM. For example, packaging
    /// with quantity 12 and no BOM gives (1, 12), and neither set gives (1, 1).
    /// </summary>
    private static (decimal BomQuantity, decimal PackagingQuantity) GetBomAndPackagingQuantities(ProductionRunProductModel productionRunProduct)
    {
        decimal bomQuantity = 1;
        decimal packagingQuantity = 1;

        if (productionRunProduct.ProductPackaging is not null)
        {

            packagingQuantity = productionRunProduct.ProductPackaging.Quantity;
        }


        if (productionRunProduct.BOM is not null)
        {
            bomQuantity = productionRunProduct.BOM.FreshEggQuantity;
        }


        return (bomQuantity, packagingQuantity);
    }


    /// <summary>
    /// Returns the document's existing component line for the product, or adds a new one with zero
    /// ordered and actual quantities. The new line is only added to the in-memory model; nothing
    /// here saves it. The unit ratio is 1 over the product UOM factor, so a factor of 30 gives
    /// 1/30.
    /// </summary>
    private DocumentLineModel GetOrCreateEggInputComponentLine(
        DocumentModel productionBatchDocument,
        Product product,
        UOM baseUnitUom)
    {
        var existing = productionBatchDocument.DocumentLines.FirstOrDefault(dl =>
            dl.DocumentLineType == DocumentLineType.Component &&
            dl.Product?.Id == product.Id);

        if (existing is not null)
            return existing;

        // `DocumentId` uses `!.Value`, so the document must already have an id.
        var line = new DocumentLineModel(new DocumentLine
        {
            Product = product,
            ProductId = product.Id,
            DocumentLineType = DocumentLineType.Component,
            OrderedQuantity = 0,
            Quantity = 0,
            DocumentId = productionBatchDocument.Id!.Value,
            UOM = baseUnitUom,
            UOMToMainNumerator = 1,
            UOMToMainDenominator = (long)product.UOM.Factor
        });

        productionBatchDocument.DocumentLines.Add(line);

        return line;
    }
}
