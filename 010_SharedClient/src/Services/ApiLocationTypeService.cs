using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Read-only location type service; every call goes to the hub.
/// </summary>
public class ApiLocationTypeService : ILocationTypeService
{
    /// <summary>
    /// No event store here, because this service has no write methods.
    /// </summary>
    private readonly IApiClient _apiClient;

    public ApiLocationTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<LocationType> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.LocationType_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// includeDeleted defaults to false and is passed to the hub as given.
    /// </summary>
    public async Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// The cutoff time is passed unchanged to the hub, which picks the records.
    /// </summary>
    public async Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
