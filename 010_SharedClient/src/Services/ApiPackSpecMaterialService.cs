/*
 * Gives read-only access to pack spec materials by passing each query straight to the matching
 * method on the API client's hub and returning its result unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecMaterialService : IPackSpecMaterialService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecMaterialService(IApiClient apiClient,
           IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Both arguments pass through as given, so the hub receives null includes and includeDeleted
    /// false when the caller omits them.
    /// </summary>
    public async Task<List<PackSpecMaterial>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpecMaterial_GetAllAsync(includes, includeDeleted);
    }

}
