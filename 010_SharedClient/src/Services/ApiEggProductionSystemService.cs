/*
 * Egg production systems are served through the API client, and the full list is read through a
 * shared service cache while the updated-since query always goes straight to the hub. GetAllAsync
 * goes through GetAllCachedAsync, which asks the cache for a key built from the operation name,
 * includes and the deleted flag. On a miss, the factory loads the list from the hub.
 */
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiEggProductionSystemService : IEggProductionSystemService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiEggProductionSystemService(IApiClient apiClient, IServiceCache cache)
        {
            _apiClient = apiClient;
            _cache = cache;
        }

        public async Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var items = await GetAllCachedAsync(includes, includeDeleted);
            // ToList copies the cached list, so callers that add or remove items do not change the
            // list held in the cache.
            return items.ToList();
        }

        public async Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            // Not cached, so each call reflects what the hub holds at that moment.
            return await _apiClient.Hub.EggProductionSystem_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        private async Task<List<EggProductionSystem>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // The operation name, includes and includeDeleted are all passed into the key, so each
            // combination of these arguments is looked up separately.
            var cacheKey = _cache.BuildCacheKey<EggProductionSystem>("GetAll", includes, includeDeleted);

            // Utiliser GetOrCreateAsync pour éviter le stampeding
            return await _cache.GetOrCreateAsync(
                cacheKey,
                ttl: default,
                factory: async _ =>
                {
                    // A null hub reply is replaced by an empty list, so the cache stores, and
                    // GetAllAsync returns, an empty list rather than null.
                    var result = await _apiClient.Hub.EggProductionSystem_GetAllAsync(includes, includeDeleted)
                        .ConfigureAwait(false) ?? new List<EggProductionSystem>();
                    return result;
                },
                ct: CancellationToken.None
            ).ConfigureAwait(false);
        }
    }
}
