/*
 * Exposes entity queries and writes to SignalR clients by forwarding each hub method to a matching
 * service or store field and returning its result unchanged. Ordering lists arrive as
 * SerializableOrderCriterion values and are turned into typed order criteria for the entity being
 * queried before the service sees them. Customer, document and document-lease writes then tell
 * every other connected client through Clients.Others, and only after the awaited service call has
 * returned, so a call that throws notifies nobody. Those sends are fire-and-forget: the task is
 * discarded, so the hub neither waits for delivery nor reports send failures to the caller.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Server.Hubs;

public partial class ApiHub: Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Bill-of-materials reads pass includes and includeDeleted straight to the service; any
    /// defaulting of a null includes array is left to it.
    /// </summary>
    public async Task<List<BOM>> BOM_GetAllAsync(string[]? includes = null, bool includeDeleted = false) =>
        await _bomService.GetAllAsync(includes, includeDeleted);

    public async Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[]? includes = null) =>
        await _bomService.GetByProductIdAsync(productId, includes);

    /// <summary>
    /// Unlike the customer writes, BOM add, update and delete send no notification, so other
    /// clients see these changes only when they query again.
    /// </summary>
    public async Task<Guid> BOM_AddAsync(BOM bom) =>
        await _bomService.AddAsync(bom);
    
    public async Task<Guid> BOM_UpdateAsync(BOM bom) =>
        await _bomService.UpdateAsync(bom);

    public async Task<bool> BOM_DeleteAsync(BOM bom) =>
        await _bomService.DeleteAsync(bom);


    /// <summary>
    /// Country access is read-only here; the ISO code goes to the service as given, with no
    /// trimming or case change in this method.
    /// </summary>
    public async Task<Country?> Country_FindByIso2Async(string iso2, string[]? includes = null) =>
        await _countryService.FindByIso2Async(iso2, includes);
    
    public async Task<List<Country>> Country_GetAllAsync(string[]? includes = null, bool includeDeleted = false) =>
        await _countryService.GetAllAsync(includes, includeDeleted);


    public async Task<Customer?> Customer_FindByIdAsync(Guid id, string[]? includes = null) =>
        await _customerService.FindByIdAsync(id, includes);

    public async Task<Customer?> Customer_FindByCodeAsync(string code, string[]? includes = null) =>
        await _customerService.FindByCodeAsync(code, includes);

    public async Task<Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[]? includes = null) =>
        await _customerService.FindByVatNumberAsync(vatNumber, includes);

    /// <summary>
    /// Search text, filter and includes may all be null; each is passed on unchanged, so any
    /// meaning of null is the service's.
    /// </summary>
    public async Task<List<Customer>> Customer_GetAllAsync(string? search = null, CustomerFilter? filter = null,
        string[]? includes = null, bool includeDeleted = false) =>
        await _customerService.GetAllAsync(search, filter, includes, includeDeleted);
    
    /// <summary>
    /// The timestamp goes through exactly as received from the client, with no time-zone or kind
    /// conversion in the hub.
    /// </summary>
    public async Task<List<Customer>> Customer_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) =>
        await _customerService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    public async Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        CustomerFilter? filter = null, string[]? includes = null) =>
        await _customerService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);

    /// <summary>
    /// The null-conditional covers the whole Select/ToList chain: a null list reaches the service
    /// as null rather than as an empty list, while a list of two criteria becomes a list of two
    /// OrderCriterion values typed for Customer, in the same order.
    /// </summary>
    public async Task<PaginatedResult<Customer>> Customer_GetPaginated2Async(int pageNumber, int pageSize, string? search = null,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) =>
        await _customerService.GetPaginated2Async(pageNumber, pageSize, search, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList(), includes);

   /// <summary>
   /// First and last use the same conversion as GetPaginated2, so one client-side ordering list can
   /// drive both paging and navigation.
   /// </summary>
   public async Task<Customer?> Customer_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)=>
        await _customerService.GetFirstAsync(serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList(), includes);

    public async Task<Customer?> Customer_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)=>
        await _customerService.GetLastAsync(serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList(), includes);

   /// <summary>
   /// currentId and the converted ordering both go to the service unchanged; the hub does not check
   /// that currentId exists.
   /// </summary>
   public async Task<Customer?> Customer_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)=>
        await _customerService.GetNextAsync(currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList(), includes);

   public async Task<Customer?> Customer_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)=>
        await _customerService.GetPreviousAsync(currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList(), includes);

    /// <summary>
    /// The new id comes from the service, not from the argument, and that id is both broadcast and
    /// returned.
    /// </summary>
    public async Task<Guid> Customer_AddAsync(Customer customer)
    {
        var id = await _customerService.AddAsync(customer);
        // Others excludes the calling connection, which already learns the id from the return
        // value; the discarded task means the hub returns without waiting for the send.
        _ = Clients.Others.Customer_Created(id);
        return id;
    }

    public async Task<Guid> Customer_UpdateAsync(Customer customer)
    {
        // The broadcast carries the id the service returns rather than customer.Id from the
        // argument.
        var id = await _customerService.UpdateAsync(customer);
        _ = Clients.Others.Customer_Updated(id);
        return id;
    }
    
    public async Task<bool> Customer_DeleteAsync(Customer customer)
    {
        var result = await _customerService.DeleteAsync(customer);
        // The Deleted notification takes its id from the argument customer and is sent whatever
        // result the service returned.
        _ = Clients.Others.Customer_Deleted(customer.Id!.Value);
        return result;
    }

    /// <summary>
    /// A batch save produces one combined Customers_Changed message instead of one event per
    /// customer.
    /// </summary>
    public async Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers) {
        var result = await _customerService.SaveManyAsync(customers);

        // CreatedIds and UpdatedIds are whatever lists the service put in the result; the third
        // list is always a fresh empty one, so this path never reports deletions.
        _ = Clients.Others.Customers_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());

        return result;
    }

    /// <summary>
    /// The performance trace is handed to the diagnostics service with no notification and no
    /// return value.
    /// </summary>
    public async Task Diagnostics_LogPerfTraceAsync(Shared.Common.Diagnostics.PerfTrace.PerfTraceResult perfTraceResult)
        => await _diagnosticsService.LogPerfTraceAsync(perfTraceResult);
    
    
    
    /// <summary>
    /// Lease reads go to _documentLeaseStore rather than a service, and the active list may come
    /// back null, as the signature allows.
    /// </summary>
    public async Task<List<DocumentLease>?> DocumentLease_GetActiveAsync()=>
        await _documentLeaseStore.GetActiveAsync();

    public async Task<DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId) =>
        await _documentLeaseStore.FindByDocumentIdAsync(documentId);
    
    public async Task<DocumentLease?> DocumentLease_AcquireAsync(
        Guid documentId,
        Guid terminalId,
        TimeSpan ttl)
    {
        // A null result sends nothing and is returned to the caller as is; only a non-null lease
        // triggers DocumentLease_Created.
        var result = await _documentLeaseStore.AcquireAsync(documentId, terminalId, ttl);
        if (result != null)
            _ = Clients.Others.DocumentLease_Created(result);
        return result;
    }

    public async Task<DocumentLease?> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl)
    {
        // After a successful renewal the whole lease object is broadcast, not just an id, so other
        // clients get the store's updated copy.
        var result = await _documentLeaseStore.RenewAsync(documentLease, ttl);
        if (result != null)
            _ = Clients.Others.DocumentLease_Updated(result);
        return result;
    }
    
    public async Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease)
    {
        // Deleted is sent only when the store returns true, and it carries the lease the caller
        // passed in, since the store returns only a bool.
        var result = await _documentLeaseStore.ReleaseAsync(documentLease);
        if (result)
            _ = Clients.Others.DocumentLease_Deleted(documentLease);
        return result;
    }
    
    public async Task<DocumentLease?> DocumentLease_ForceAcquireAsync(
        Guid documentId,
        Guid terminalId,
        TimeSpan ttl)
    {
        // A forced acquire raises the same DocumentLease_Created event as AcquireAsync, so
        // listeners cannot tell the two apart from the event alone.
        var result = await _documentLeaseStore.ForceAcquireAsync(documentId, terminalId, ttl);
        if (result != null)
            _ = Clients.Others.DocumentLease_Created(result);
        return result;
    }


    /// <summary>
    /// Document reads from here to GetLastUpdatedAt forward their arguments unchanged and send no
    /// notifications.
    /// </summary>
    public async Task<List<Document>> Document_GetAllAsync(string? search = null,
        DocumentFilter? filter = null, string[]? includes = null,
        bool includeDeleted = false)=>
        await _documentService.GetAllAsync(search, filter, includes, includeDeleted);

    public async Task<int> Document_GetCountAsync(DocumentFilter? filter, bool includeDeleted = false)=>
        await _documentService.GetCountAsync(filter, includeDeleted);
    
    public async Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[]? includes = null)=>
        await _documentService.GetDocumentWithRelatedList(id, includes);

    /// <summary>
    /// A null status code is passed on as is; the Updated notice carries only documentId and goes
    /// out after the status call completes.
    /// </summary>
    public async Task Document_SetDocumentStatusAsync(Guid documentId, string? documentStatusCode)
    {
        await _documentService.SetDocumentStatusAsync(documentId, documentStatusCode);
        _ = Clients.Others.Document_Updated(documentId);
    }

    public async Task<Guid> Document_SaveDocumentAsync(Document document)
    {
        // isNew is read before the save, so the choice of event depends on the Id the client sent,
        // whatever the service does to the document. Example: Id null gives Document_Created with
        // the returned id; Id set gives Document_Updated.
        var isNew = !document.Id.HasValue;
        var id = await _documentService.SaveDocumentAsync(document);
        if (isNew)
        {
            _ = Clients.Others.Document_Created(id);
        }
        else
        {
            _ = Clients.Others.Document_Updated(id);
        }
        return id;
    }

    public async Task<List<Document>> Document_SyncManyAsync(List<Document> documents)
    {        
        // Each document's id is written to the console before the batch is forwarded; a document
        // with a null Id prints the prefix with nothing after it.
        foreach (var doc in documents)
        {
            Console.WriteLine("Synching document " + doc.Id);
        }
        
        // Synced documents send no notification here, unlike SaveDocument, and the caller gets
        // back the list the service returns.
        return await _documentService.SyncManyAsync(documents);
    }

    public async Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)=>
        await _documentService.GetLastDateAsync(documentTypeId, seriesId);
    
    public async Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)=>
        await _documentService.GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);

    /// <summary>
    /// seriesId has no default, so callers must pass it, even as null; destination, includes and
    /// includeDeleted are optional.
    /// </summary>
    public async Task<List<Document>> Document_GetUpdatedSinceAsync(
        DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null,
        string[]? includes = null, bool includeDeleted = false)=>
        await _documentService.GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);

    public async Task<Document?> Document_FindByIdAsync(Guid id, string[]? includes = null)=>
        await _documentService.FindByIdAsync(id, includes);

    public async Task<Document?> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)=>
        await _documentService.FindByProductionBatchIdAsync(productionBatchId, includes);

    public async Task<Document?> Document_FindByBarcodeAsync(string barcode, string[]? includes = null)=>
        await _documentService.FindByBarcodeAsync(barcode, includes);

    public async Task<Document?> Document_FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)=>
        await _documentService.FindByRelatedDocumentIdAsync(id, includes);

    /// <summary>
    /// Plain paging takes search text only; the filter and ordering variants are separate methods.
    /// </summary>
    public async Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = null, string[]? includes = null)=>
        await _documentService.GetPaginatedAsync(pageNumber, pageSize, search, includes);

    /// <summary>
    /// Type and series are nullable here, unlike in the navigation methods below, which require
    /// both.
    /// </summary>
    public async Task<PaginatedResult<Document>> Document_GetPaginatedOfTypeAndSeriesAsync(
        Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize,
        string? search = null, string[]? includes = null)=>
        await _documentService.GetPaginatedOfTypeAndSeriesAsync(documentTypeId, seriesId, pageNumber, pageSize, search, includes);

    /// <summary>
    /// Document navigation applies the same null-preserving conversion as the customer methods, but
    /// typed for Document and scoped by type and series.
    /// </summary>
    public async Task<Document?> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)=>
        await _documentService.GetFirstAsync(documentTypeId, seriesId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList(), includes);
    
    public async Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)=>
        await _documentService.GetLastAsync(documentTypeId, seriesId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList(), includes);

    /// <summary>
    /// currentId, type, series and the converted ordering all go to the service unchanged.
    /// </summary>
    public async Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)=>
        await _documentService.GetNextAsync(documentTypeId, seriesId, currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList(), includes);

    public async Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)=>
        await _documentService.GetPreviousAsync(documentTypeId, seriesId, currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList(), includes);

    /// <summary>
    /// Results are keyed by document id; whether ids with no data appear in the dictionary is
    /// decided by the service.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)=>
        await _documentService.GetFulfilledQuantitiesAsync(orderDocumentIds);
    
    /// <summary>
    /// The state enum is the Data.Entities.Enums type, fully qualified in the signature.
    /// </summary>
    public async Task<Dictionary<Guid, Data.Entities.Enums.FulfillmentState>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)=>
        await _documentService.GetFulfilmentStatesAsync(orderDocumentIds);

    /// <summary>
    /// Both filters are optional and null is passed through; the hub does not turn a null id list
    /// into an empty one.
    /// </summary>
    public async Task<List<Shared.Common.Models.OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null)=>
        await _documentService.GetOutstandingOrderDemandAsync(minPromisedDeliveryDate, eggProductionSystemIds);


    public async Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[]? includes = null)=>
        await _documentLineService.GetByDocumentIdAsync(documentId, includes);

    /// <summary>
    /// Document line add and update return the service's id and, unlike document saves, send no
    /// notifications.
    /// </summary>
    public async Task<Guid> DocumentLine_AddAsync(DocumentLine documentLine)=>
        await _documentLineService.AddAsync(documentLine);

    public async Task<Guid> DocumentLine_UpdateAsync(DocumentLine documentLine)=>
        await _documentLineService.UpdateAsync(documentLine);


   /// <summary>
   /// Allocation lookups are read-only and keyed by the owning document line id.
   /// </summary>
   public async Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null)=>
        await _documentLineAllocationService.GetByDocumentLineIdAsync(documentLineId, includes);


    /// <summary>
    /// Status lookup by code forwards the code unchanged; a missing status comes back as null.
    /// </summary>
    public async Task<DocumentStatus?> DocumentStatus_FindByCodeAsync(string code, string[]? includes = null)=>
        await _documentStatusService.FindByCodeAsync(code, includes);

    public async Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false)=>
        await _documentStatusService.GetAllAsync(includes, includeDeleted);
    
    
    public async Task<List<DocumentType>> DocumentType_GetAllAsync(string? search = null,
        DocumentTypeFilter? filter = null, string[]? includes = null,
        bool includeDeleted = false)=>
        await _documentTypeService.GetAllAsync(search, filter, includes, includeDeleted);

    /// <summary>
    /// Incremental reads of document types, like the customer version, forward the timestamp
    /// without conversion.
    /// </summary>
    public async Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)=>
        await _documentTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    
    /// <summary>
    /// Document type to status mappings are read-only here: lookup by id and a full list with
    /// optional deleted rows.
    /// </summary>
    public async Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[]? includes = null)=>
        await _documentTypeDocumentStatusMappingService.FindByIdAsync(id, includes);

    public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false)=>
        await _documentTypeDocumentStatusMappingService.GetAllAsync(includes, includeDeleted);
}
