/*
 * Provides read-only access to egg grader types by forwarding each query to the API client's hub
 * and returning its result unchanged; none of its methods raise entity events.
 */
namespace Shared.Client.Services;

using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class ApiEggGraderTypeService : IEggGraderTypeService
{
    // safes
    private readonly IApiClient _apiClient;
    private IEntityEventStore _entityEventStore;

    public ApiEggGraderTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // dateTime goes to the hub as given, with no time zone conversion here, together with
        // includes and includeDeleted.
        return await _apiClient.Hub.EggGraderType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGraderType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderType_FindByIdAsync(id, includes);
    }
}
