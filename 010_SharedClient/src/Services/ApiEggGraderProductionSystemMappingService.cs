/*
 * Forwards reads and writes for egg grader production system mappings to the API client's hub.
 * Reads return the hub's results unchanged, which the declared types allow to be null. Add, update
 * and delete each await the hub call first and then await raising a created, updated or deleted
 * event on the event store, so an exception from the hub leaves no event raised. No method here
 * chooses between add and update; callers pick the one they need.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiEggGraderProductionSystemMappingService : IEggGraderProductionSystemMappingService
{
    // safes
    private readonly IApiClient _apiClient;
    private IEntityEventStore _entityEventStore;

    public ApiEggGraderProductionSystemMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProductionSystemMapping>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// dateTime is passed to the hub as given, with no time zone conversion in this class.
    /// </summary>
    public async Task<List<EggGraderProductionSystemMapping>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGraderProductionSystemMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<EggGraderProductionSystemMapping>?> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    public async Task<Guid> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        // The created event carries the id returned by the hub, which is also the return value.
        var newId = await _apiClient.Hub.EggGraderProductionSystemMapping_AddAsync(eggGraderProductionSystemMapping);

        await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProductionSystemMapping, Guid>(newId));

        return newId;
    }

    public async Task<Guid> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        // The event uses the id the hub returns, not the Id on the passed mapping.
        var updatedId = await _apiClient.Hub.EggGraderProductionSystemMapping_UpdateAsync(eggGraderProductionSystemMapping);

        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProductionSystemMapping, Guid>(updatedId));
        return updatedId;
    }

    public async Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var deleteResult = await _apiClient.Hub.EggGraderProductionSystemMapping_DeleteAsync(eggGraderProductionSystemMapping);
        // Raised whatever deleteResult is; the mapping's Id must be set, because Value is read
        // from it.
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProductionSystemMapping, Guid>(eggGraderProductionSystemMapping.Id!.Value));

        return deleteResult;
    }
}
