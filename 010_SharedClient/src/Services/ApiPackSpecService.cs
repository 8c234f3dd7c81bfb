/*
 * Client-side pack spec service that forwards every read to a PackSpec_ method on the API client's
 * hub. The three writes (add, update, delete) also raise an entity event through the event store
 * once the hub call returns. The ordering-based lookups convert their typed order criteria into
 * serializable form before sending them. SaveAsync chooses add or update from whether the entity
 * already has an Id, so callers that only want to persist can use it instead of choosing
 * themselves.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecService : IPackSpecService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecService(IApiClient apiClient,
           IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<PackSpec?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpec_FindByIdAsync(id, includes);
    }

    public async Task<PackSpec?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpec_FindByCodeAsync(code, includes);
    }

    public async Task<List<PackSpec>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpec_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpec_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpec_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <summary>
    /// A null criteria list is passed on as null, not as an empty list. Otherwise each
    /// OrderCriterion is mapped one-for-one through SerializableOrderCriterion.FromOrderCriterion,
    /// keeping the caller's order, because the hub method takes the serializable list.
    /// </summary>
    public async Task<PackSpec?> GetFirstAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria == null
            ? null
            : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.PackSpec_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<PackSpec?> GetLastAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria == null
            ? null
            : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.PackSpec_GetLastAsync(serializableCriteria, includes);
    }

    /// <summary>
    /// Uses the same criteria conversion as GetFirstAsync, and currentId names the record to step
    /// from under that ordering.
    /// </summary>
    public async Task<PackSpec?> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria == null
            ? null
            : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.PackSpec_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<PackSpec?> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria == null
            ? null
            : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.PackSpec_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    /// <summary>
    /// The created event carries the Id the hub returns, not packSpec.Id, so it can only be raised
    /// after the call completes. If the hub call throws, no event is raised.
    /// </summary>
    public async Task<Guid> AddAsync(PackSpec packSpec)
    {
        Guid result = await _apiClient.Hub.PackSpec_AddAsync(packSpec);
        _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(result));

        return result;
    }

    public async Task<Guid> UpdateAsync(PackSpec packSpec)
    {
        Guid result = await _apiClient.Hub.PackSpec_UpdateAsync(packSpec);
        _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(result));
        return result;
    }

    /// <summary>
    /// A PackSpec with no Id goes to AddAsync and one with an Id goes to UpdateAsync. For example,
    /// a fresh entity with Id null is added and gets the hub's new Guid back. Either path raises
    /// its own event.
    /// </summary>
    public async Task<Guid> SaveAsync(PackSpec packSpec)
    {
        if (!packSpec.Id.HasValue)
        {
            return await AddAsync(packSpec);
        }
        return await UpdateAsync(packSpec);
    }

    /// <summary>
    /// The deleted event is raised whatever bool the hub returns and is built from packSpec.Id. An
    /// entity without an Id therefore throws here, after the server call has already been made.
    /// </summary>
    public async Task<bool> DeleteAsync(PackSpec packSpec)
    {
        bool result = await _apiClient.Hub.PackSpec_DeleteAsync(packSpec);
        _entityEventStore.Raise(new EntityDeletedEvent<PackSpec, Guid>(packSpec.Id!.Value));
        return result;
    }
}
