/*
 * Client-side service for product egg size mappings. Reads and filtered lists go straight to the
 * API client's hub, while add, update and delete call the hub first and then await an entity event
 * on the event store. Because Raise is awaited, the write methods do not return until the task it
 * returns completes. An exception from Raise reaches the caller after the server change has
 * already happened.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductEggSizeMappingService : IProductEggSizeMappingService
{
    private readonly IApiClient _apiClient;
    private IEntityEventStore _entityEventStore;

    public ApiProductEggSizeMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Search, filter, includes and includeDeleted all go to the hub together, and a null search or
    /// filter is forwarded as null.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<ProductEggSizeMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetByProductIdAsync(productId, includes);
    }

    /// <summary>
    /// The created event uses the Guid returned by the hub rather than the argument's Id, so it
    /// names the record the server created.
    /// </summary>
    public async Task<Guid> AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _apiClient.Hub.ProductEggSizeMapping_AddAsync(ProductEggSizeMapping);
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductEggSizeMapping, Guid>(result));

        return result;
    }



    /// <summary>
    /// The updated event likewise uses the Guid the hub returns, and it is raised only after the
    /// hub call completes.
    /// </summary>
    public async Task<Guid> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _apiClient.Hub.ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductEggSizeMapping, Guid>(result));
        return result;
    }


    public async Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        bool result = await _apiClient.Hub.ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping);

        // Raised after the hub call only when it returns true; the Id must be set or the
        // null-forgiving access throws.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<ProductEggSizeMapping, Guid>(ProductEggSizeMapping.Id!.Value));

        return result;
    }
}
