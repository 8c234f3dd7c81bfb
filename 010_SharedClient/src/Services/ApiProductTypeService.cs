/*
 * Serves product types from a client-side cache and fetches them from the hub only when the cache
 * has no entry for the requested includes and includeDeleted combination.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Threading;

namespace Shared.Client.Services;

public class ApiProductTypeService : IProductTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiProductTypeService(IApiClient apiClient, IServiceCache cache)
    {
        _apiClient = apiClient;
        _cache = cache;
    }

    public async Task<List<ProductType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // ToList copies the cached list, so a caller that changes its result cannot alter the list
        // held in the cache.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<ProductType>> GetAllCachedAsync(
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // Because includes and includeDeleted are part of the key, each combination is cached and
        // fetched separately.
        var cacheKey = _cache.BuildCacheKey<ProductType>("GetAll", includes, includeDeleted);

        // A null hub result is replaced with an empty list, so an empty list is cached in place of
        // null.
        return await _cache.GetOrCreateAsync(
            cacheKey,
            null,
            async _ =>
                await _apiClient.Hub.ProductType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                ?? [],
            CancellationToken.None).ConfigureAwait(false);
    }
}
