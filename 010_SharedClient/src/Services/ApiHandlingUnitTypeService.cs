using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Handling unit type service over the hub; writes raise entity events once the hub has answered.
/// </summary>
public class ApiHandlingUnitTypeService : IHandlingUnitTypeService
{
    /// <summary>
    /// Hub calls go through this client; reads pass straight through with nothing held locally.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives one event per successful add, update or delete made through this service.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiHandlingUnitTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<HandlingUnitType> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.HandlingUnitType_FindByIdAsync(id, includes);
    }

    public async Task<List<HandlingUnitType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.HandlingUnitType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.HandlingUnitType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.HandlingUnitType_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<HandlingUnitType?> GetFirstAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        // The hub takes criteria in serializable form. A null list stays null rather than becoming
        // an empty list.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<HandlingUnitType?> GetLastAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        // Same conversion as GetFirstAsync; null criteria are passed on as null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<HandlingUnitType?> GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        // currentId is the record to step from; the order comes from the converted criteria.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<HandlingUnitType?> GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(HandlingUnitType entity)
    {
        var id = await _apiClient.Hub.HandlingUnitType_AddAsync(entity);
        // Raised only after the hub has returned an id, so a failed call raises no event. The
        // event carries the hub's id, not the entity's.
        _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnitType, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(HandlingUnitType entity)
    {
        var id = await _apiClient.Hub.HandlingUnitType_UpdateAsync(entity);
        // As with add, the event is raised only once the hub call has completed without throwing.
        _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnitType, Guid>(id));
        return id;
    }

    public async Task<Guid> SaveAsync(HandlingUnitType entity)
    {
        // A null Id is the only test for a new entity. Any entity with an Id is sent as an update.
        if (entity.Id == null) return await AddAsync(entity);
        else return await UpdateAsync(entity);
    }

    public async Task<bool> DeleteAsync(HandlingUnitType entity)
    {
        var response = await _apiClient.Hub.HandlingUnitType_DeleteAsync(entity);
        // The event id comes from the entity itself, so the entity must carry an Id; a null Id
        // throws here, after the hub call.
        _entityEventStore.Raise(new EntityDeletedEvent<HandlingUnitType, Guid>(entity.Id!.Value));
        return response;
    }
}
