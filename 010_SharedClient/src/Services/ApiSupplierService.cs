/*
 * Client-side ISupplierService that forwards every Supplier query and write to the matching
 * Supplier_ method on _apiClient.Hub and returns the awaited result. Ordering-based lookups
 * convert typed order criteria to SerializableOrderCriterion before the call. Search text and a
 * SupplierFilter are passed through for listing and paging. No event store is injected, so saves,
 * deletes and batch saves raise no entity events here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiSupplierService : ISupplierService
{
    private readonly IApiClient _apiClient;

    public ApiSupplierService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<Supplier> FindByIdAsync(Guid id, string[] includes = null)
    {
        return await _apiClient.Hub.Supplier_FindByIdAsync(id, includes);
    }

    public async Task<Supplier> FindByCodeAsync(string code, string[] includes = null)
    {
        return await _apiClient.Hub.Supplier_FindByCodeAsync(code, includes);
    }

    /// <summary>
    /// search and filter may both be null. They are passed on unchanged, and this method applies
    /// neither of them itself.
    /// </summary>
    public async Task<List<Supplier>> GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Supplier_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Supplier_GetUpdatedSinceAsync(dateTime: dateTime, includes: includes, includeDeleted: includeDeleted);
    }

    public async Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? supplierFilter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Supplier_GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes: includes);
    }

    public async Task<Supplier> GetFirstAsync(List<OrderCriterion<Supplier>> orderCriteria = null, string[]? includes = null)
    {
        // Null criteria stay null. Otherwise each criterion maps to one serializable entry, in the
        // same order.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Supplier> GetLastAsync(List<OrderCriterion<Supplier>> orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Supplier> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>> orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Supplier> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>> orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetPreviousAsync(currentId, serializableCriteria, includes);
    }
    
    public async Task<Guid> SaveAsync(Supplier supplier)
    {
        // There is no Id check here. The whole supplier goes to Supplier_SaveAsync in one call, so
        // choosing between add and update is left to the hub, and the Guid it returns is passed
        // back.
        return await _apiClient.Hub.Supplier_SaveAsync(supplier);
    }

    public async Task<bool> DeleteAsync(Supplier supplier)
    {
        return await _apiClient.Hub.Supplier_DeleteAsync(supplier);
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Supplier> suppliers)
    {
        // The whole list is sent in one hub call, and the hub's SaveManyResult is returned as is.
        // No per-item call is made here.
        return await _apiClient.Hub.Supplier_SaveManyAsync(suppliers);
    }
}
