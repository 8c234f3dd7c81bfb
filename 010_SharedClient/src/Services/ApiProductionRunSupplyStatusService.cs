/*
 * Loads every production run supply status from the API hub once per distinct set of arguments,
 * storing the list in the shared service cache and handing callers copies of it.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiProductionRunSupplyStatusService : IProductionRunSupplyStatusService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiProductionRunSupplyStatusService(IApiClient apiClient, IServiceCache cache)
        {
            _apiClient = apiClient;
            _cache = cache;
        }

        public async Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[] includes = null, bool includeDeleted = false) =>
            (await GetAllCachedAsync(includes, includeDeleted)).ToList();

        private async Task<List<ProductionRunSupplyStatus>> GetAllCachedAsync(string[] includes = null, bool includeDeleted = false)
        {
            // Different includes arrays or deleted flags produce different keys, so a call with
            // includeDeleted true never returns the list cached for false.
            var cacheKey = _cache.BuildCacheKey<ProductionRunSupplyStatus>("GetAll", includes, includeDeleted);

            // A null reply from the hub is replaced by an empty list inside the factory, so the
            // cache stores an empty list and callers never get null from GetAllAsync.
            return await _cache.GetOrCreateAsync(cacheKey, ttl: null, factory: async _ =>
                    await _apiClient.Hub.ProductionRunSupplyStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                                    ?? new List<ProductionRunSupplyStatus>()
            ).ConfigureAwait(false);
        }
    }
}
