using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Read-only lot type service; every call goes to the hub.
/// </summary>
public class ApiLotTypeService : ILotTypeService
{
    /// <summary>
    /// Read-only, so no event store is needed.
    /// </summary>
    private readonly IApiClient _apiClient;

    public ApiLotTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<LotType> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.LotType_FindByIdAsync(id, includes);
    }

    public async Task<List<LotType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // includeDeleted defaults to false; deleted lot types are left to the hub to include or
        // leave out.
        return await _apiClient.Hub.LotType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<LotType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // Which records count as updated after dateTime is decided by the hub.
        return await _apiClient.Hub.LotType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
