/*
 * Passes BOM reads and writes straight to the matching hub methods on the injected API client.
 * Unlike the carrier and customer services, it raises no entity events and keeps no cache, so the
 * hub's answer is returned exactly as received.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
	public class ApiBOMService : IBOMService
	{
		private readonly IApiClient _apiClient;
		public ApiBOMService(IApiClient apiClient)
		{
			this._apiClient = apiClient;
		}

		public async Task<BOM?> FindByIdAsync(Guid id, string[]? includes = null)
		{
			return await _apiClient.Hub.BOM_FindByIdAsync(id, includes);
		}

		public async Task<List<BOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
		{
			return await _apiClient.Hub.BOM_GetAllAsync(includes, includeDeleted);
		}

		public async Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null)
		{
			return await _apiClient.Hub.BOM_GetByProductIdAsync(productId, includes);
		}

		public async Task<Guid> AddAsync(BOM bom)
		{
			return await _apiClient.Hub.BOM_AddAsync(bom);
		}

		/// <summary>
		/// Returns whatever Guid the hub reports for the update; it is not compared with bom's own
		/// id here.
		/// </summary>
		public async Task<Guid> UpdateAsync(BOM bom)
		{
			return await _apiClient.Hub.BOM_UpdateAsync(bom);
		}

		public async Task<bool> DeleteAsync(BOM bom)
		{
			return await _apiClient.Hub.BOM_DeleteAsync(bom);
		}
	}
}
