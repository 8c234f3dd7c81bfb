using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Location service over the hub; writes raise entity events once the hub has answered.
/// </summary>
public class ApiLocationService : ILocationService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives created, updated and deleted events for locations saved or removed here.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiLocationService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Location> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_FindByIdAsync(id, includes);
    }

    public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
    {
        // The hub resolves the virtual locations for the given egg grader id.
        return await _apiClient.Hub.Location_GetVirtualForEggGraderAsync(eggGraderId, includes);
    }

    /// <summary>
    /// search, filter and includeDeleted all go to the hub; nothing is filtered on the client.
    /// </summary>
    public async Task<List<Location>> GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Location_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Location_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null)
    {
        // Page numbering and size limits are left to the hub; both values are passed through.
        return await _apiClient.Hub.Location_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Location?> GetFirstAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        // Converted to serializable criteria for the hub; null stays null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Location?> GetLastAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Location?> GetNextAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        // currentId is the starting record; the next one follows the converted order.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Location?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(Location location)
    {
        var id = await _apiClient.Hub.Location_AddAsync(location);
        // Raised only after the hub has returned, with the id it gave back, so a throwing call
        // raises nothing.
        _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(Location location)
    {
        var id = await _apiClient.Hub.Location_UpdateAsync(location);
        // Raised only once the update call has completed without throwing.
        _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(id));
        return id;
    }

    public async Task<Guid> SaveAsync(Location location)
    {
        // A null Id is the only thing that routes a location to AddAsync; everything else is an
        // update.
        if (location.Id == null) return await AddAsync(location);
        else return await UpdateAsync(location);
    }

    public async Task<bool> DeleteAsync(Location location)
    {
        var response = await _apiClient.Hub.Location_DeleteAsync(location);
        // The event id comes from the location, so it must have an Id; a null Id throws after the
        // hub call has run.
        _entityEventStore.Raise(new EntityDeletedEvent<Location, Guid>(location.Id!.Value));
        return response;
    }
}
