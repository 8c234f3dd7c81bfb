/*
 * Serves countries from the shared service cache and calls the hub only when the entry is missing.
 * Each includes/includeDeleted combination is stored under its own cache key.
 */
using CommunityToolkit.Mvvm.Messaging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
	public class ApiCountryService : ICountryService
	{
		private readonly IApiClient _apiClient;
		private readonly IServiceCache _cache;

		public ApiCountryService(IApiClient apiClient, IServiceCache cache)
		{
			this._apiClient = apiClient;
			this._cache = cache;
		}

		public async Task<List<Country>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
		{
			var items = await GetAllCachedAsync(includes, includeDeleted);
			// ToList returns a new list, so callers can add or remove items without changing the
			// cached one; the Country objects stay shared.
			return items.ToList();
		}

		public async Task<Country?> FindByIso2Async(string iso2, string[]? includes = null)
		{
			// Searches the cached list built without deleted countries, using case-sensitive
			// equality; null when no Iso2 matches.
			return (await GetAllCachedAsync(includes)).FirstOrDefault(ds => ds.Iso2 == iso2);
		}

		private async Task<List<Country>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
		{
			var cacheKey = _cache.BuildCacheKey<Country>("GetAll", includes, includeDeleted);
			return await _cache.GetOrCreateAsync(
				cacheKey,
				ttl: null,
				factory: async (_) =>
				{
					// A null hub result is turned into an empty list before caching.
					return await _apiClient.Hub.Country_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? new List<Country>();
				}).ConfigureAwait(false);
		}
	}
}
