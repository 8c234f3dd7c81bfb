/*
 * Serves mappings between document types and document statuses from the shared service cache. The
 * cache is filled by one hub call per combination of includes and includeDeleted. FindByIdAsync
 * and GetByDocumentTypeIdAsync filter that cached list in memory rather than calling the hub.
 * GetUpdatedSinceAsync bypasses the cache and asks the hub every time.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentTypeDocumentStatusMappingService : IDocumentTypeDocumentStatusMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiDocumentTypeDocumentStatusMappingService(IApiClient apiClient, IServiceCache cache)
    {
        _apiClient = apiClient;
        _cache = cache;
    }

    public async Task<DocumentTypeDocumentStatusMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        // Searches only the list cached for includeDeleted false.
        var mappings = await GetAllCachedAsync(includes);
        return mappings.FirstOrDefault(ds => ds.Id == id);
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cached = await GetAllCachedAsync(includes, includeDeleted);
        // Returns a copy, so changes by the caller do not reach the cached list.
        return cached.ToList();
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null)
    {
        var mappings = await GetAllCachedAsync(includes);
        // The filter runs in memory on the cached list, and a type with no mappings gives an empty
        // list.
        return mappings.Where(c => c.DocumentTypeId == documentTypeId).ToList();
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // Not cached, so each call reaches the hub and returns changes made after dateTime.
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    private async Task<List<DocumentTypeDocumentStatusMapping>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // The key includes the includes array and includeDeleted, so each combination gets its own
        // cache entry.
        var cacheKey = _cache.BuildCacheKey<DocumentTypeDocumentStatusMapping>("GetAll", includes, includeDeleted);
        return await _cache.GetOrCreateAsync(
            cacheKey,
            ttl: null,
            factory: async _ =>
                await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                ?? new List<DocumentTypeDocumentStatusMapping>())
            .ConfigureAwait(false);
    }
}
