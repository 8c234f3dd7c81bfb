/*
 * Serves document statuses from the shared service cache, filled by one hub call per combination
 * of includes and includeDeleted. Lookups by code filter the cached list in memory, so only the
 * first lookup for a combination reaches the server. The entries are cached with a null ttl.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentStatusService : IDocumentStatusService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiDocumentStatusService(IApiClient apiClient, IServiceCache cache)
    {
        _apiClient = apiClient;
        _cache = cache;
    }
    public async Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null)
    {
        var statuses = await GetAllCachedAsync(includes);
        // Searches only the list cached for includeDeleted false, comparing codes with exact
        // string equality.
        return statuses.FirstOrDefault(ds => ds.Code == code);
    }

    public async Task<List<DocumentStatus>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cached = await GetAllCachedAsync(includes, includeDeleted);
        // ToList returns a copy, so callers that change the list leave the cached one untouched.
        return cached.ToList();
    }

    private async Task<List<DocumentStatus>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // The key includes the includes array and includeDeleted, so each combination is cached
        // and fetched separately.
        var cacheKey = _cache.BuildCacheKey<DocumentStatus>("GetAll", includes, includeDeleted);
        return await _cache.GetOrCreateAsync(
            cacheKey,
            ttl: null,
            factory: async _ =>
                await _apiClient.Hub.DocumentStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                ?? new List<DocumentStatus>())
            .ConfigureAwait(false);
    }
}
