/*
 * Read-only client for unit-of-measure categories that sends full and incremental fetches to the
 * API hub. GetUpdatedSinceAsync passes the timestamp, includes and includeDeleted unchanged.
 * Neither method caches results or raises events.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

using System.Linq.Expressions;

namespace Shared.Client.Services;

public class ApiUOMCategoryService : IUOMCategoryService
{
    private readonly IApiClient _apiClient;

    public ApiUOMCategoryService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<UOMCategory>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.UOMCategory_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<UOMCategory>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.UOMCategory_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
