/*
 * Client-side document service that forwards queries, navigation, paging and fulfilment lookups to
 * the API hub. Generic ordering criteria are converted to a serializable form before they are
 * sent, because the hub call takes SerializableOrderCriterion lists. The two writes, setting a
 * status and saving a document, are followed by an entity event on the event store. That event
 * carries only the document id, so listeners must reload the document if they need its data. Every
 * other method returns the hub's answer unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentService : IDocumentService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created and updated events that follow status changes and saves.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiDocumentService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<Document>> GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetCountAsync(filter, includeDeleted);
    }

    public async Task<List<Document>> GetDocumentWithRelatedList (Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_GetDocumentWithRelatedList (id, includes);
    }

    public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
    {
        return await _apiClient.Hub.Document_GetLastDateAsync(documentTypeId, seriesId);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);
    }

    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);
    }

    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null through the ?. chain, and the hub receives null rather
        // than an empty list. Each criterion is converted one by one, so a list of two criteria
        // becomes two serializable entries in the same order.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

        return await _apiClient.Hub.Document_GetFirstAsync(documentTypeId, seriesId, serializableOrderCriteria, includes);
    }

    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Document_GetLastAsync(documentTypeId, seriesId, serializableOrderCriteria, includes);
    }

    /// <summary>
    /// Finds the document that follows currentId within the given type and series, using the same
    /// criteria conversion as GetFirstAsync and GetLastAsync.
    /// </summary>
    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Document_GetNextAsync(documentTypeId, seriesId, currentId, serializableOrderCriteria, includes);
    }

    /// <summary>
    /// The mirror of GetNextAsync, with currentId as the reference point.
    /// </summary>
    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Document_GetPreviousAsync(documentTypeId, seriesId, currentId, serializableOrderCriteria, includes);
    }
    
    public async Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
    {
        await _apiClient.Hub.Document_SetDocumentStatusAsync(documentId, documentStatusCode);
        // An update event holding only the id is raised once the hub call returns. If the hub call
        // throws, the exception propagates and no event is raised.
        _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));
    }
    
    public async Task<Guid> SaveDocumentAsync(Document document)
    {
        // Whether the document is new is read before the hub call, from the document as passed in.
        // For example, a document with a null Id gets a created event carrying the Guid the hub
        // returns, while a document with an Id gets an updated event.
        var isNew = document.Id == null;
        var documentId = await _apiClient.Hub.Document_SaveDocumentAsync(document);
        if(isNew)
        {
            _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(documentId));
        }
        else
        {
            _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));
        }
        // The hub's Guid is returned, so callers saving a new document should take the id from
        // here.
        return documentId;
    }

    public async Task<Document> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_FindByRelatedDocumentIdAsync(id, includes);
    }
    public async Task<Document> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_FindByProductionBatchIdAsync(productionBatchId, includes);
    }
    public async Task<Document?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_FindByIdAsync(id, includes);
    }
    public async Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_FindByBarcodeAsync(barcode, includes);
    }

    public async Task<PaginatedResult<Document>> GetPaginatedAsync(
        int pageNumber, 
        int pageSize,
        string? search = null,
        string[]? includes = null
        )
    {
        // Page number and page size pass through unvalidated; the hub decides how out-of-range
        // values are handled.
        return await _apiClient.Hub.Document_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<PaginatedResult<Document>> GetPaginatedOfTypeAndSeriesAsync(
        Guid? documentTypeId,
        Guid? seriesId,
        int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null
        )
    {
        return await _apiClient.Hub.Document_GetPaginatedOfTypeAndSeriesAsync(documentTypeId, seriesId, pageNumber, pageSize, search, includes);
    }

    public async Task<List<Document>> SyncManyAsync(List<Document> documents)
    {
        return await _apiClient.Hub.Document_SyncManyAsync(documents);
    }

    public async Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)
    {
        // The result is keyed by order document id, with the fulfilled quantity as a decimal.
        return await _apiClient.Hub.Document_GetFulfilledQuantitiesAsync(orderDocumentIds);
    }

    public async Task<Dictionary<Guid, Data.Entities.Enums.FulfillmentState>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
    {
        return await _apiClient.Hub.Document_GetFulfilmentStatesAsync(orderDocumentIds);
    }

    public async Task<List<Common.Models.OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(
        DateTime? minPromisedDeliveryDate = null,
        List<Guid>? eggProductionSystemIds = null)
    {
        // Both filters may be null, and the nulls are forwarded to the hub unchanged.
        return await _apiClient.Hub.Document_GetOutstandingOrderDemandAsync(
            minPromisedDeliveryDate, eggProductionSystemIds);
    }
}
