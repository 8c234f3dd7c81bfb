/*
 * Document access covers lookups by id, production batch, related document or barcode, filtered
 * lists and counts, and rows by a since-time scoped by series and destination. It also covers
 * navigation and paging within a document type and series, status changes, saving one or many
 * documents, and order fulfilment and outstanding demand figures.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Data.Entities.Enums;

namespace Shared.Interfaces;

public interface IDocumentService
{
	Task<Document?> FindByIdAsync(Guid id, string[]? includes = null);
	Task<Document?> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null);
	Task<Document?> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null);
	Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null);
	Task<List<Document>> GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
	Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false);
	Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[]? includes = null);
	Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false);
	/// <summary>
	/// Navigation is scoped by document type and series, so First, Last, Next and Previous stay
	/// within that pair.
	/// </summary>
	Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
	Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
	Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
	Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
	Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
	/// <summary>
	/// Takes the same optional series and destination scope as GetUpdatedSinceAsync, plus
	/// includeDeleted.
	/// </summary>
	Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);
	Task<PaginatedResult<Document>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
	Task<PaginatedResult<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string? search = null, string[]? includes = null);
	/// <summary>
	/// Sets the status by its code string rather than by a status id.
	/// </summary>
	Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode);
	Task<Guid> SaveDocumentAsync(Document document);
    /// <summary>
    /// Takes and returns a list of documents in one call.
    /// </summary>
    Task<List<Document>> SyncManyAsync(List<Document> documents);
    /// <summary>
    /// Maps each line of the given order documents to the quantity fulfilled so far.
    /// </summary>
    Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Takes the same list of order document ids as GetFulfilledQuantitiesAsync but returns a
    /// FulfillmentState per Guid key instead of a quantity.
    /// </summary>
    Task<Dictionary<Guid, FulfillmentState>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Both filters are optional and default to null.
    /// </summary>
    Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null);
}
