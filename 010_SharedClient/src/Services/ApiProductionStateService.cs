/*
 * Fetches all production states from the API hub through the shared service cache, keyed by the
 * arguments, and returns a fresh list copy on each call.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiProductionStateService : IProductionStateService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiProductionStateService(IApiClient apiClient, IServiceCache cache)
        {
            _apiClient = apiClient;
            _cache = cache;
        }

        /// <summary>
        /// The copy made by ToList means callers may sort or edit the result without affecting the
        /// list returned from the cache.
        /// </summary>
        public async Task<List<ProductionState>> GetAllAsync(string[] includes = null, bool includeDeleted = false) =>
            (await GetAllCachedAsync(includes, includeDeleted)).ToList();

        private async Task<List<ProductionState>> GetAllCachedAsync(string[] includes = null, bool includeDeleted = false)
        {
            var cacheKey = _cache.BuildCacheKey<ProductionState>("GetAll", includes, includeDeleted);

            // ConfigureAwait(false) on both awaits lets the continuations run without returning to
            // the caller's synchronization context; a null hub reply becomes an empty list before
            // it is cached.
            return await _cache.GetOrCreateAsync(cacheKey, ttl: null, factory: async _ =>
                    await _apiClient.Hub.ProductionState_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                                    ?? new List<ProductionState>()
            ).ConfigureAwait(false);
        }
    }
}
