/*
 * Serves document lookups, paging and order fulfilment, changes document status, and saves a whole
 * document graph. SaveDocumentAsync takes the child lists off the header and reduces references to
 * foreign keys. It fills the type and series codes, and for new documents also the number, initial
 * status and barcode. It then writes the header and syncs lines, allocations and packaging
 * material allocations in that order inside one transaction, raising a created or updated event
 * only after the try block completes. Status changes go through ChangeStatusAsync, which reads the
 * stored status to decide whether to write a history row, and fulfilment counts only documents
 * whose type/status mapping has MovesStockOut.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

/// <summary>
/// Documents with their lines, line allocations (the stock moves) and packaging material
/// allocations; a save writes the header and then brings each child list in line with the
/// document, all in one transaction.
/// </summary>
public class DBDocumentService : DBBaseEntityService<Document, DocumentFilter>, IDocumentService
{
    /// <summary>
    /// Repositories and services used by the query and save paths; the document repository is also
    /// handed to the base class, which supplies the _dbContext and _entityEventStore used below.
    /// </summary>
    private readonly IDocumentRepository _documentRepository;
    private readonly IDocumentLineRepository _documentLineRepository;
    private readonly IDocumentLineAllocationRepository _documentLineAllocationRepository;
    private readonly IPackagingMaterialAllocationRepository _packagingMaterialAllocationRepository;
    private readonly IDocumentStatusRepository _documentStatusRepository;
    private readonly IDocumentStatusChangeRepository _documentStatusChangeRepository;
    private readonly IDocumentTypeRepository _documentTypeRepository;
    private readonly IDocumentTypeDocumentStatusMappingRepository _documentTypeDocumentStatusMappingRepository;
    private readonly ISeriesRepository _seriesRepository;
    private readonly ILotService _lotService;
    private readonly IProductRepository _productRepository;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly IHandlingUnitService _handlingUnitService;

    public DBDocumentService(
        AppDbContext dbContext,
        IDocumentRepository documentRepository,
        IDocumentLineRepository documentLineRepository,
        IDocumentLineAllocationRepository documentLineAllocationRepository,
        IPackagingMaterialAllocationRepository packagingMaterialAllocationRepository,
        IDocumentStatusRepository documentStatusRepository,
        IDocumentStatusChangeRepository documentStatusChangeRepository,
        IDocumentTypeRepository documentTypeRepository,
        IDocumentTypeDocumentStatusMappingRepository documentTypeDocumentStatusMappingRepository,
        ISeriesRepository seriesRepository,
        ILotService lotService,
        IProductRepository productRepository,
        ISequenceCounterService sequenceCounterService,
        IHandlingUnitService handlingUnitService,
        IEntityEventStore entityEventStore) : base(dbContext, documentRepository, entityEventStore)
    {
        _documentRepository = documentRepository;
        _documentLineRepository = documentLineRepository;
        _documentLineAllocationRepository = documentLineAllocationRepository;
        _packagingMaterialAllocationRepository = packagingMaterialAllocationRepository;
        _documentStatusRepository = documentStatusRepository;
        _documentStatusChangeRepository = documentStatusChangeRepository;
        _documentTypeRepository = documentTypeRepository;
        _documentTypeDocumentStatusMappingRepository = documentTypeDocumentStatusMappingRepository;
        _seriesRepository = seriesRepository;
        _lotService = lotService;
        _productRepository = productRepository;
        _sequenceCounterService = sequenceCounterService;
        _handlingUnitService = handlingUnitService;
    }

    #region Queries
    /// <summary>
    /// Single-document lookup on ProductionBatchId through the repository's generic key lookup,
    /// with the caller's includes.
    /// </summary>
    public async Task<Document?> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return await _documentRepository.FindByAsync(d => d.ProductionBatchId, productionBatchId, includes);
    }

    /// <summary>
    /// Finds a document that names the given id as its RelatedDocumentId;
    /// GetDocumentWithRelatedList returns all of them together with the document itself.
    /// </summary>
    public async Task<Document?> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
    {
        return await _documentRepository.FindByAsync(d => d.RelatedDocumentId, id, includes);
    }

    /// <summary>
    /// Barcodes that FillHeaderAsync generates are type code, series code and a six-digit number,
    /// so such a barcode finds its document here.
    /// </summary>
    public async Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _documentRepository.FindByAsync(d => d.Barcode, barcode, includes);
    }

    /// <summary>
    /// The filter goes straight to the repository; deleted documents are counted only when
    /// includeDeleted is set.
    /// </summary>
    public async Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false)
    {
        return await _documentRepository.GetCountAsync(filter, includeDeleted);
    }

    /// <summary>
    /// The document first, followed by the documents that name it as their related document.
    /// </summary>
    public async Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[]? includes = null)
    {
        // An id that matches no document yields an empty list, even if other documents still point
        // at that id.
        var document = await _documentRepository.FindByIdAsync(id, includes);
        if (document is null) return [];
        // The related documents are fetched with the same includes and follow the head document,
        // which is always at index 0.
        return [document, .. await _documentRepository.GetByAsync(d => d.RelatedDocumentId, id, includes)];
    }

    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _documentRepository.GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);
    }

    /// <summary>
    /// First, Last, Next and Previous move through documents of one type and series in the order
    /// given by orderCriteria; Next and Previous use currentId as their anchor.
    /// </summary>
    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetFirstAsync(documentTypeId, seriesId, orderCriteria, includes);
    }

    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetLastAsync(documentTypeId, seriesId, orderCriteria, includes);
    }

    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetNextAsync(documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetPreviousAsync(documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
    {
        return await _documentRepository.GetLastDateAsync(documentTypeId, seriesId);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
    {
        return await _documentRepository.GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);
    }

    public async Task<PaginatedResult<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        // The count uses the same type, series and search as the page query, so TotalPages and
        // TotalItems describe the same set the items come from.
        int totalItemCount = await _documentRepository.GetCountOfTypeAndSeriesAsync(documentTypeId, seriesId, search);
        // There is always at least one page: 0 items at size 20 give 1 page, and 41 items give
        // ceil(2.05) = 3.
        int totalPages = Math.Max(1, (int)Math.Ceiling(totalItemCount / (double)pageSize));
        // A page number of -1 asks for the last page; with 41 items at size 20 it becomes 3.
        if (pageNumber == -1) pageNumber = totalPages;
        // Out-of-range requests are clamped before the fetch, so page 0 becomes 1 and page 9 of 3
        // becomes 3, and CurrentPage reports the page actually fetched.
        pageNumber = Math.Clamp(pageNumber, 1, totalPages);

        return new PaginatedResult<Document>
        {
            Items = await _documentRepository.GetPaginatedOfTypeAndSeriesAsync(documentTypeId, seriesId, pageNumber, pageSize, search, includes),
            TotalPages = totalPages,
            CurrentPage = pageNumber,
            PageSize = pageSize,
            TotalItems = totalItemCount
        };
    }

    /// <summary>
    /// Quantity fulfilled per order line: the sum of the lines of other documents that point at it
    /// and whose current status moves stock out.
    /// </summary>
    private async Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesByLineAsync(List<Guid> orderDocumentIds)
    {
        // The ids are widened to Guid? so Contains compares like with like against the nullable
        // DocumentId column in the translated query.
        var ids = orderDocumentIds.Select(id => (Guid?)id).ToList();
        // One untracked query keeps lines whose origin line belongs to one of the orders and whose
        // own document's current type/status mapping has MovesStockOut, then sums their Quantity
        // per origin line. For example, shipment lines of 4 and 6 against order line L give L ->
        // 10, while a shipment in a status that does not move stock adds nothing. Order lines with
        // no such lines are absent from the result, and the sums are in each shipping line's own
        // Quantity, without unit conversion.
        return await _dbContext.DocumentLines.AsNoTracking()
            .Where(l => l.OriginDocumentLineId != null && l.OriginDocumentLine!.DocumentId != null && ids.Contains(l.OriginDocumentLine.DocumentId))
            .Where(l => _dbContext.DocumentTypeDocumentStatusMappings.Any(m =>
                m.DocumentTypeId == l.Document!.DocumentTypeId && m.DocumentStatusId == l.Document.DocumentStatusId && m.MovesStockOut))
            .GroupBy(l => l.OriginDocumentLineId!.Value)
            .Select(g => new { LineId = g.Key, Quantity = g.Sum(l => l.Quantity) })
            .ToDictionaryAsync(x => x.LineId, x => x.Quantity);
    }

    /// <summary>
    /// Keys are order line ids, not order document ids.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds) =>
        await GetFulfilledQuantitiesByLineAsync(orderDocumentIds);

    public async Task<Dictionary<Guid, FulfillmentState>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
    {
        // Fulfilled sums and the order lines are read in two queries and matched in memory. Every
        // requested id gets an entry, even one with no lines, and the state comes from
        // DocumentUtil.CalculateFulfillmentState. A duplicate id in the list makes ToDictionary
        // throw.
        var byLine = await GetFulfilledQuantitiesByLineAsync(orderDocumentIds);
        var lines = await _documentLineRepository.GetByAsync(l => l.DocumentId, orderDocumentIds.Select(id => (Guid?)id));
        return orderDocumentIds.ToDictionary(
            id => id,
            id => DocumentUtil.CalculateFulfillmentState(lines.Where(l => l.DocumentId == id).ToList(), byLine));
    }

    /// <summary>
    /// What confirmed customer orders still ask for, per promised day, customer, product and unit.
    /// </summary>
    public async Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null)
    {
        // With no minimum date, DateTime.MinValue admits every promised date; the orders come from
        // DocumentUtil.GetUnsentCustomerOrders using this service.
        var orders = await DocumentUtil.GetUnsentCustomerOrders(this, minPromisedDeliveryDate ?? DateTime.MinValue);

        // Drops lines with zero or negative quantity and lines without a loaded Product or UOM.
        // When eggProductionSystemIds is given, only products of those systems stay, so an empty
        // list keeps none. Groups are keyed by promised day with the time removed, customer,
        // product and unit, and Customer, Product and Uom come from each group's first row. Sums
        // are in the line unit, so the same product ordered in two units yields two entries.
        return orders
            .SelectMany(o => (o.DocumentLines ?? []).Select(l => new { Order = o, Line = l }))
            .Where(x => x.Line.Quantity > 0 && x.Line.Product != null && x.Line.UOM != null)
            .Where(x => eggProductionSystemIds is null
                        || (x.Line.Product!.EggProductionSystemId != null && eggProductionSystemIds.Contains(x.Line.Product.EggProductionSystemId.Value)))
            .GroupBy(x => new { Date = x.Order.PromisedDeliveryDate!.Value.Date, x.Order.CustomerId, x.Line.ProductId, x.Line.UOMId })
            .Select(g => new OutstandingOrderDemandEntry
            {
                PromisedDeliveryDate = g.Key.Date,
                Customer = g.First().Order.Customer!,
                Product = g.First().Line.Product!,
                Uom = g.First().Line.UOM!,
                TotalQuantity = g.Sum(x => x.Line.Quantity)
            })
            .OrderBy(e => e.PromisedDeliveryDate)
            .ToList();
    }
    #endregion

    #region Status
    /// <summary>
    /// The status is looked up by its Code rather than its Id; an unknown document or code throws
    /// before anything is changed.
    /// </summary>
    public async Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
    {
        var document = await _documentRepository.FindByIdAsync(documentId)
            ?? throw new Exception($"Document {documentId} not found");
        var status = await _documentStatusRepository.FindByAsync(s => s.Code, documentStatusCode)
            ?? throw new Exception($"Document status '{documentStatusCode}' not found");

        // The history row is added before the update writes the new status, and the update and
        // event follow even when the status did not change. This path opens no transaction of its
        // own, unlike SaveDocumentAsync.
        await ChangeStatusAsync(document, status.Id);
        await _documentRepository.UpdateAsync(document);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));
    }

    /// <summary>
    /// Records the change in the status history when the status actually changes.
    /// </summary>
    private async Task ChangeStatusAsync(Document document, Guid? newStatusId)
    {
        // The old status is fetched by Id through FindByIdAsync before the new value is assigned;
        // a document without an Id has no old status.
        Guid? oldStatusId = null;
        if (document.Id.HasValue)
            oldStatusId = (await _documentRepository.FindByIdAsync(document.Id.Value))?.DocumentStatusId;
        // The new status is assigned in every case, including when no history row is written.
        document.DocumentStatusId = newStatusId;
        // No history is written for a document without an Id, since there is nothing to link it
        // to, or when old and new are equal, including when both are null.
        if (document.Id is null || oldStatusId == newStatusId) return;

        // Either status id may be null; ChangedAt uses local time.
        await _documentStatusChangeRepository.AddAsync(new DocumentStatusChange
        {
            DocumentId = document.Id,
            OldDocumentStatusId = oldStatusId,
            NewDocumentStatusId = newStatusId,
            ChangedAt = DateTime.Now,
        });
    }
    #endregion

    #region Save
    /// <summary>
    /// Add, Update and Save all route to SaveDocumentAsync, which chooses insert or update from
    /// whether Id is set, not from which method was called.
    /// </summary>
    public override async Task<Guid> AddAsync(Document document) => await SaveDocumentAsync(document);

    public override async Task<Guid> UpdateAsync(Document document) => await SaveDocumentAsync(document);

    public override async Task<Guid> SaveAsync(Document document) => await SaveDocumentAsync(document);

    /// <summary>
    /// A document without Id is numbered within its type and series, gets the initial status of
    /// its type and is inserted; otherwise it is updated. Lines, allocations and packaging material
    /// allocations left out of the document are deleted.
    /// </summary>
    public async Task<Guid> SaveDocumentAsync(Document document)
    {
        // isNew is captured first because the insert below gives the document an Id.
        bool isNew = !document.Id.HasValue;
        // Header references are reduced to foreign keys before FillHeaderAsync runs, so the type
        // and series ids it reads are set even when the caller filled only the navigation objects.
        DetachReferences(document);

        // An empty or null Lines list means every stored line of the document is deleted by
        // SyncLinesAsync.
        var lines = document.DocumentLines ?? [];
        // Allocations are gathered from the document's own list and from each line's list. A line
        // allocation without DocumentLineId is given its line object, so it can take that line's
        // Id once SyncLinesAsync has saved it. DistinctBy keys on Id when set and on the object
        // itself otherwise, so an allocation listed both on the document and on a line is saved
        // once.
        var allocations = (document.DocumentLineAllocations ?? [])
            .Concat(lines.SelectMany(l => (l.DocumentLineAllocations ?? []).Select(a => { if (a.DocumentLineId is null) a.DocumentLine = l; return a; })))
            .DistinctBy(a => (object?)a.Id ?? a)
            .ToList();
        var packagingMaterialAllocations = document.PackagingMaterialAllocations ?? [];
        // The child collections are nulled on the header so that writing the header carries no
        // child rows; the captured lists are synced separately below. Status changes and
        // production batch links are not saved from this method.
        document.DocumentLines = null;
        document.DocumentLineAllocations = null;
        document.PackagingMaterialAllocations = null;
        document.DocumentStatusChanges = null;
        document.DocumentProductionBatches = null;

        // A transaction is started only when none is open. Inside an outer transaction, commit and
        // rollback are left to its owner, and the using statement disposes only a transaction
        // started here.
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        try
        {
            // Codes, number, initial status and barcode must be in place before the insert.
            await FillHeaderAsync(document);
            if (isNew)
            {
                // The returned document replaces the local one because the child syncs need its
                // Id.
                document = await _documentRepository.AddAsync(document);
            }
            else
            {
                // Existing documents record a status change, if there is one, before the update; a
                // new document gets no history row for its initial status.
                await ChangeStatusAsync(document, document.DocumentStatusId);
                document = await _documentRepository.UpdateAsync(document);
            }

            // The order matters: lines go first so that allocations can take the new line Ids,
            // then allocations, then packaging material.
            await SyncLinesAsync(document, lines);
            await SyncAllocationsAsync(document, allocations);
            await SyncPackagingMaterialAllocationsAsync(document, packagingMaterialAllocations);

            if (transaction != null) await transaction.CommitAsync();
        }
        catch
        {
            // Any failure rolls back only a transaction started here and rethrows, so no event is
            // raised.
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }

        // Events are raised after the try block, so a failed save never raises one.
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(document.Id!.Value));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(document.Id!.Value));
        return document.Id!.Value;
    }

    private async Task FillHeaderAsync(Document document)
    {
        // Codes are copied from the type and series on every save, new or existing; an id that
        // matches no row leaves the current codes as they are.
        var documentType = document.DocumentTypeId.HasValue ? await _documentTypeRepository.FindByIdAsync(document.DocumentTypeId.Value) : null;
        var series = document.SeriesId.HasValue ? await _seriesRepository.FindByIdAsync(document.SeriesId.Value) : null;
        if (documentType != null)
        {
            document.DocumentTypeCode = documentType.Code;
            document.DocumentTypeDescription = documentType.Description;
        }
        if (series != null) document.SeriesCode = series.Code;

        // Number, initial status and barcode are filled only for new documents.
        if (document.Id.HasValue) return;

        // A number of 0 or below becomes the highest number of the same type and series plus one,
        // so a maximum of 41 gives 42; without both ids the number is left unchanged.
        if (document.Number <= 0 && document.DocumentTypeId.HasValue && document.SeriesId.HasValue)
            document.Number = await _documentRepository.GetMaxNumberAsync(document.DocumentTypeId.Value, document.SeriesId.Value) + 1;

        // A status the caller already set is kept. Otherwise the type's IsInitial mapping with the
        // lowest SortOrder is used, and a type with no initial mapping leaves the status null.
        if (document.DocumentStatusId is null && document.DocumentTypeId.HasValue)
        {
            var mappings = await _documentTypeDocumentStatusMappingRepository.GetByAsync(m => m.DocumentTypeId, document.DocumentTypeId);
            document.DocumentStatusId = mappings.Where(m => m.IsInitial).OrderBy(m => m.SortOrder).FirstOrDefault()?.DocumentStatusId;
        }

        // The barcode is built only when empty. For example, type code "GR", series code "A" and
        // number 42 give "GRA000042"; a null code contributes nothing, and D6 pads but does not
        // cut, so numbers above 999999 give more digits.
        if (string.IsNullOrEmpty(document.Barcode))
            document.Barcode = document.DocumentTypeCode + document.SeriesCode + document.Number.ToString("D6");
    }

    /// <summary>
    /// Lines, like allocations, get the base-unit fields the stock queries read, as the offline
    /// shipment save fills them: the product's unit, and Quantity * UOMToMainNumerator /
    /// UOMToMainDenominator (e.g. 3 boxes at 12/1 give 36) when the ratio is set.
    /// </summary>
    private async Task SyncLinesAsync(Document document, List<DocumentLine> lines)
    {
        // Stored lines whose Id is not among the incoming Ids are deleted; incoming lines without
        // an Id match nothing, so they never keep a stored line alive.
        var existing = await _documentLineRepository.GetByAsync(l => l.DocumentId, document.Id);
        foreach (var line in existing.ExceptBy(lines.Where(l => l.Id.HasValue).Select(l => l.Id), l => l.Id))
            await _documentLineRepository.DeleteAsync(line);

        foreach (var line in lines)
        {
            // Each line is reduced to foreign keys and its allocation list is cleared, since
            // allocations are written by SyncAllocationsAsync instead.
            DetachReferences(line);
            line.DocumentId = document.Id;
            line.DocumentLineAllocations = null;
            if (line.ProductId is Guid productId)
            {
                // The product's unit becomes MainUOMId; the current value is kept if the product
                // is not found or has no unit.
                line.MainUOMId = (await _productRepository.FindByIdAsync(productId))?.UOMId ?? line.MainUOMId;
                // The quantity is recomputed only when the denominator is non-zero, otherwise the
                // current value stays; for example, 5 at 1/2 gives 2.5 in decimal arithmetic.
                if (line.UOMToMainDenominator != 0) line.MainUOMQuantity = line.Quantity * line.UOMToMainNumerator / line.UOMToMainDenominator;
            }
            // Insert or update follows the line's own Id, independent of whether the document is
            // new.
            if (line.Id.HasValue) await _documentLineRepository.UpdateAsync(line);
            else await _documentLineRepository.AddAsync(line);
        }
    }

    /// <summary>
    /// Allocations are the document's stock moves; each keeps the line it belongs to, and the ones
    /// that hold a line object get that line's (possibly new) Id. A lot made with the document (no
    /// Id yet, as on a receipt) is saved first, as a lot, and the allocation takes its Id; without a
    /// code of its own it gets its series' default code, and a stored lot of the same product and
    /// code is taken instead of a new one. A pallet made with the document is created as
    /// DocumentUtil.TryCreateHandlingUnitAsync does.
    /// </summary>
    private async Task SyncAllocationsAsync(Document document, List<DocumentLineAllocation> allocations)
    {
        // Line objects are turned into DocumentLineId first, using the Id that SyncLinesAsync gave
        // them; a line still without an Id leaves DocumentLineId unchanged.
        foreach (var allocation in allocations)
        {
            if (allocation.DocumentLine?.Id is Guid lineId) allocation.DocumentLineId = lineId;
            allocation.DocumentLine = null;
        }

        // Stored allocations of the document that are missing from the incoming Ids are deleted,
        // the same way as lines.
        var existing = await _documentLineAllocationRepository.GetByAsync(a => a.DocumentId, document.Id);
        foreach (var allocation in existing.ExceptBy(allocations.Where(a => a.Id.HasValue).Select(a => a.Id), a => a.Id))
            await _documentLineAllocationRepository.DeleteAsync(allocation);

        foreach (var allocation in allocations)
        {
            // Only a lot without an Id is handled here; a lot that already has one reaches LotId
            // through DetachReferences.
            if (allocation.Lot is { Id: null } lot)
            {
                if (string.IsNullOrWhiteSpace(lot.Code)) lot.Code = LotUtil.GenerateDefaultCode(lot.Series?.Code ?? document.SeriesCode);
                // The product comes from the lot's Product object when it is loaded, and from its
                // ProductId otherwise.
                var lotProductId = lot.Product?.Id ?? lot.ProductId;
                // The lot service is filtered by product and code, and the product is checked
                // again in memory. The first match is reused; otherwise the lot is saved and its
                // returned Id is used.
                var stored = (await _lotService.GetAllAsync(filter: new LotFilter { ProductId = lotProductId, Code = lot.Code })).FirstOrDefault(l => l.ProductId == lotProductId);
                allocation.LotId = stored?.Id ?? await _lotService.SaveAsync(lot);
            }
            // Only a pallet without an Id is created, and its new Id goes into
            // DestinationHandlingUnitId; an existing pallet reaches that field through
            // DetachReferences.
            if (allocation.DestinationHandlingUnit is { Id: null } handlingUnit)
                allocation.DestinationHandlingUnitId = await CreateHandlingUnitAsync(document, handlingUnit);
            // Detaching comes after the lot and pallet steps because it nulls the Lot and
            // DestinationHandlingUnit objects those steps read. For the new lot its key is null,
            // so the LotId set above is kept.
            DetachReferences(allocation);
            allocation.DocumentId = document.Id;
            if (allocation.ProductId is Guid productId)
            {
                // Same base-unit fill as for lines, including keeping MainUOMQuantity when the
                // denominator is 0.
                allocation.MainUOMId = (await _productRepository.FindByIdAsync(productId))?.UOMId ?? allocation.MainUOMId;
                if (allocation.UOMToMainDenominator != 0) allocation.MainUOMQuantity = allocation.Quantity * allocation.UOMToMainNumerator / allocation.UOMToMainDenominator;
            }
            // Allocations are written with AddOrUpdateAsync, not with the Id-based branch used for
            // lines.
            await _documentLineAllocationRepository.AddOrUpdateAsync(allocation);
        }
    }

    /// <summary>
    /// Numbers a new pallet as DocumentUtil.TryCreateHandlingUnitAsync does (LPN of the document's
    /// series, destination and date) and saves it through the handling-unit service.
    /// </summary>
    private async Task<Guid> CreateHandlingUnitAsync(Document document, HandlingUnit handlingUnit)
    {
        // Throws when the document has no series or the series is not found, and likewise when
        // DestinationLocationId matches no location; the location is read without tracking.
        var series = (document.SeriesId is Guid seriesId ? await _seriesRepository.FindByIdAsync(seriesId) : null)
            ?? throw new Exception("A serie do documento não está definida.");
        var destination = await _dbContext.Locations.AsNoTracking().FirstOrDefaultAsync(l => l.Id == document.DestinationLocationId)
            ?? throw new Exception("O local de destino não está definido.");
        // The unit is numbered from the series, the destination and the document date through the
        // sequence counter service before it is saved.
        await DocumentUtil.NumberLpnAsync(handlingUnit, series, destination, document.Date, _sequenceCounterService);
        return await _handlingUnitService.SaveAsync(handlingUnit);
    }

    private async Task SyncPackagingMaterialAllocationsAsync(Document document, List<PackagingMaterialAllocation> allocations)
    {
        // Stored rows missing from the incoming Ids are deleted and the rest are upserted, with no
        // unit conversion for packaging material.
        var existing = await _packagingMaterialAllocationRepository.GetByAsync(a => a.DocumentId, document.Id);
        foreach (var allocation in existing.ExceptBy(allocations.Where(a => a.Id.HasValue).Select(a => a.Id), a => a.Id))
            await _packagingMaterialAllocationRepository.DeleteAsync(allocation);

        foreach (var allocation in allocations)
        {
            DetachReferences(allocation);
            allocation.DocumentId = document.Id;
            await _packagingMaterialAllocationRepository.AddOrUpdateAsync(allocation);
        }
    }

    /// <summary>
    /// Keeps only the foreign keys of the entities an entity points at, so saving it writes its own
    /// row and never the referenced ones.
    /// </summary>
    private void DetachReferences(object entity)
    {
        // Types that are not in the EF model are left untouched.
        var entityType = _dbContext.Model.FindEntityType(entity.GetType());
        if (entityType is null) return;

        // Only reference navigations on the dependent side are handled, which are the ones whose
        // foreign key is on this entity; collections and principal-side references are left alone.
        foreach (var navigation in entityType.GetNavigations().Where(n => !n.IsCollection && n.IsOnDependent))
        {
            var related = navigation.PropertyInfo?.GetValue(entity);
            // A navigation that is not set is skipped, so a foreign key set without its object is
            // kept.
            if (related is null) continue;

            var foreignKey = navigation.ForeignKey;
            // Each principal key property is copied into the matching foreign key property, paired
            // by position so that composite keys work. A null principal key, as on an unsaved
            // entity, leaves the foreign key unchanged.
            for (int i = 0; i < foreignKey.Properties.Count; i++)
            {
                var principalValue = foreignKey.PrincipalKey.Properties[i].PropertyInfo?.GetValue(related);
                if (principalValue != null) foreignKey.Properties[i].PropertyInfo?.SetValue(entity, principalValue);
            }
            // The navigation is cleared even when its key was null, so the referenced object is
            // never saved through this entity.
            navigation.PropertyInfo?.SetValue(entity, null);
        }
    }
    #endregion
}
