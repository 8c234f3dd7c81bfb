/*
 * Implements the product service on the client by forwarding each call to the matching Product_
 * method on the API client's hub and returning its result unchanged. Read methods pass their
 * arguments straight through, except the first, last, next and previous lookups, which first
 * convert order criteria into a serializable form. Write methods call the hub first and then raise
 * an entity event on the shared event store, so listeners hear about a change only after the hub
 * call returns without throwing. SaveAsync picks AddAsync or UpdateAsync based on whether the
 * product already has an Id.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Collections.Generic;

namespace Shared.Client.Services;

public class ApiProductService : IProductService
{
    /// <summary>
    /// Hub proxy that performs every read and write; apart from these two dependencies the class
    /// keeps no state.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created, updated, deleted and batch-changed events raised after the write
    /// methods below.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Product?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByIdAsync(id, includes);
    }

    public async Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByReferenceAsync(reference, includes);
    }

    public async Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByBarcodeAsync(barcode, includes);
    }

    public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference,
        string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindBySupplierReferenceAsync(supplierId, reference, includes);
    }

    public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindBySupplierGTINAsync(supplierId, gtin, includes);
    }

    public async Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByPackagingGTINAsync(gtin, includes);
    }

    public async Task<List<Product>> GetAllAsync(
        string? search = null,
        ProductFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.Product_GetAllAsync(search, filter, includes, includeDeleted);
    }
    
    public async Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Product_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Product>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search = null,
        ProductFilter? filter = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.Product_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Product?> GetFirstAsync(
        List<OrderCriterion<Product>>? orderCriteria = null,
        string[]? includes = null)
    {
        // Each OrderCriterion is converted into a SerializableOrderCriterion so it can be sent to
        // the hub; a null list stays null instead of becoming an empty list.
        var criteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetFirstAsync(criteria, includes);
    }

    public async Task<Product?> GetLastAsync(
        List<OrderCriterion<Product>>? orderCriteria = null,
        string[]? includes = null)
    {
        var criteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetLastAsync(criteria, includes);
    }

    public async Task<Product?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<Product>>? orderCriteria = null,
        string[]? includes = null)
    {
        // Same conversion as in GetFirstAsync, with currentId passed to the hub alongside the
        // criteria.
        var criteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetNextAsync(currentId, criteria, includes);
    }

    public async Task<Product?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<Product>>? orderCriteria = null,
        string[]? includes = null)
    {
        var criteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetPreviousAsync(currentId, criteria, includes);
    }

    public async Task<Guid> AddAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_AddAsync(product);
        // The event carries the Guid returned by the hub, not product.Id; if the hub call throws,
        // the exception propagates and no event is raised.
        await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_UpdateAsync(product);
        // As in AddAsync, the updated event uses the id returned by the hub and is skipped if the
        // hub call throws.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveAsync(Product product)
    {
        // A null Id marks a product that has not been stored yet. For example, a new Product with
        // Id null goes to AddAsync and raises a created event, while a product loaded with an Id
        // goes to UpdateAsync and raises an updated event.
        if (product.Id is null)
        {
            return await AddAsync(product);
        }

        return await UpdateAsync(product); 
    }

    public async Task<bool> DeleteAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_DeleteAsync(product);
        // The deleted event is raised only when the hub returns true; in that case product.Id must
        // be set, because .Value on a null Id throws InvalidOperationException.
        if (result)
        {
            await _entityEventStore.Raise(new EntityDeletedEvent<Product, Guid>(product.Id!.Value));
        }
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Product> products)
    {
        var result = await _apiClient.Hub.Product_SaveManyAsync(products);
        // A single batch event carries the created and updated ids from the hub's result, and the
        // deleted ids are passed as an empty collection.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(result.CreatedIds, result.UpdatedIds, []));
        return result;
    }

}
