/*
 * Loads every production run status through the API hub and keeps the result in the shared service
 * cache, so calls with the same arguments are served from one stored entry.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiProductionRunStatusService : IProductionRunStatusService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiProductionRunStatusService(IApiClient apiClient, IServiceCache cache)
        {
            _apiClient = apiClient;
            _cache = cache;
        }

        public async Task<List<ProductionRunStatus>> GetAllAsync(string[] includes = null, bool includeDeleted = false) =>
            (await GetAllCachedAsync(includes, includeDeleted)).ToList();

        private async Task<List<ProductionRunStatus>> GetAllCachedAsync(string[] includes = null, bool includeDeleted = false)
        {
            // The key is built from the entity type, the operation name, includes and the deleted
            // flag, so each combination of arguments gets its own entry.
            var cacheKey = _cache.BuildCacheKey<ProductionRunStatus>("GetAll", includes, includeDeleted);

            return await _cache.GetOrCreateAsync(cacheKey, ttl: null, factory: async _ =>
                    await _apiClient.Hub.ProductionRunStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                                    ?? new List<ProductionRunStatus>()
            ).ConfigureAwait(false);
        }
    }
}
