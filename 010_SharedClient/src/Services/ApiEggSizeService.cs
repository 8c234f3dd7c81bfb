/*
 * Egg sizes are looked up, paged and navigated by forwarding each call to a hub method on the API
 * client. Ordered navigation first converts order criteria to serializable ones. Writes go through
 * a single hub save call. The class decides which entity event to raise from the Id the entity had
 * before that call, and awaits the event store before returning the Guid the hub produced.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Implémentation client API du service de gestion des tailles d'œufs
/// </summary>
public class ApiEggSizeService : IEggSizeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggSizeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<EggSize?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_FindByIdAsync(id, includes);
    }

    public async Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Returns the hub's list as is, with no caching.
        return await _apiClient.Hub.EggSize_GetAllAsync(includes, includeDeleted);;
    }

    public async Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<EggSize?> GetFirstAsync(List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list is passed to the hub as null; otherwise each criterion is converted
        // in order.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<EggSize?> GetLastAsync(List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetLastAsync(serializableCriteria, includes);
    }

    /// <summary>
    /// The hub receives currentId with the ordering, so "next" is relative to that entity under
    /// those criteria.
    /// </summary>
    public async Task<EggSize?> GetNextAsync(Guid currentId, List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<EggSize?> GetPreviousAsync(Guid currentId, List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> SaveAsync(EggSize eggSize)
    {
        // Captured before the hub call, so the choice of event rests on the Id as the caller sent
        // it, whatever the hub does with the entity.
        bool isNew = !eggSize.Id.HasValue;
        var result = await _apiClient.Hub.EggSize_SaveAsync(eggSize);
        // For example, an egg size sent with a null Id yields an EntityCreatedEvent holding the
        // Guid the hub returned, while one sent with an Id yields an EntityUpdatedEvent holding
        // the returned Guid.
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<EggSize, Guid>(result)); 
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggSize, Guid>(result));
        return result;
    }
}
