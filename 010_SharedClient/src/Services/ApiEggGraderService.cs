/*
 * Gives the client access to egg graders through the API client's hub, forwarding search text,
 * EggGraderFilter, paging, includes and deleted flags unchanged. Each write awaits the hub call
 * and then awaits raising an entity event on the shared event store, so listeners only hear of
 * changes for which the hub call returned without throwing. SaveAsync routes on whether the grader
 * has an Id, and loading a consumable is reported as an update of the grader itself.
 */
namespace Shared.Client.Services;

using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Common.Interfaces;

using Reporting.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

using QR;

using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;

using Shared.Common.Filters;

public class ApiEggGraderService : IEggGraderService
{
    // safes
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// search and filter default to null and are sent as null when omitted.
    /// </summary>
    public async Task<List<EggGrader>?> GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetAllAsync(search, filter, includes, includeDeleted);

    }

    public async Task<PaginatedResult<EggGrader>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGrader?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_FindByIdAsync(id, includes);
    }

    public async Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_FindByCodeAsync(code, includes);
    }

    /* METHODS THAT CHANGE STATE */
    public async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        var id = await _apiClient.Hub.EggGrader_AddAsync(eggGrader);

        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(id));
        
        return id;
    }

    public async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        var id = await _apiClient.Hub.EggGrader_UpdateAsync(eggGrader);
        
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(id));

        return id;
    }

    public async Task<Guid> SaveAsync(EggGrader eggGrader)
    {
        // An Id of null goes to AddAsync and raises a created event; any set Id goes to
        // UpdateAsync and raises an updated event, so one call covers both cases.
        if (eggGrader.Id == null)
        {
            return await AddAsync(eggGrader);
        }
        else
        {
            return await UpdateAsync(eggGrader);
        }
    }

    public async Task<bool> DeleteAsync(EggGrader eggGrader)
    {
        var deleteResult = await _apiClient.Hub.EggGrader_DeleteAsync(eggGrader);
        
        // The deleted event is raised even when deleteResult is false; eggGrader.Id must be set,
        // because Value is read.
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGrader, Guid>(eggGrader.Id!.Value));
        return deleteResult;
    }

    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevelReference)
    {
        await _apiClient.Hub.EggGrader_LoadConsumableAsync(eggGraderId, eggGraderEquipmentId, stockLevelReference);
        // The change is reported as an update of the grader identified by eggGraderId; the
        // equipment id and stock level reference are not part of the event.
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(eggGraderId));
    }

}
