/*
 * Client-side service for product handling unit type mappings. Queries are forwarded to the API
 * client's hub: the full list with search and filter, the paged list, changes since a time, and
 * lookup by id. The add, update and delete calls raise entity events on the event store after the
 * hub call. Raise is not awaited here, so the write methods return the hub result without waiting
 * for the event task to finish.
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

public class ApiProductHandlingUnitTypeMappingService : IProductHandlingUnitTypeMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductHandlingUnitTypeMappingService(IApiClient apiClient,
           IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// pageNumber and pageSize go to the hub unchecked, so the hub handles or rejects zero and
    /// negative values. The PaginatedResult comes back as the hub builds it.
    /// </summary>
    public async Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <summary>
    /// dateTime is sent as given with no conversion of its Kind, so the caller decides whether it
    /// is local time or UTC.
    /// </summary>
    public async Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<ProductHandlingUnitTypeMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// The created event is raised with the hub's returned Guid, and only once the hub call has
    /// completed. A hub call that throws raises nothing.
    /// </summary>
    public async Task<Guid> AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        var result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_AddAsync(productHandlingUnitTypeMapping);
        _entityEventStore.Raise(new EntityCreatedEvent<ProductHandlingUnitTypeMapping, Guid>(result));

        return result;
    }

    public async Task<Guid> UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        var result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_UpdateAsync(productHandlingUnitTypeMapping);
        _entityEventStore.Raise(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping, Guid>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        bool result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_DeleteAsync(productHandlingUnitTypeMapping);
        // Raised only when the hub reports success; a mapping without an Id throws here, after the
        // server call has already been made.
        if (result)
            _entityEventStore.Raise(new EntityDeletedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMapping.Id!.Value));
        return result;
    }
}
