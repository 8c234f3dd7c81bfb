/*
 * Reads every product packaging through the API hub, passing includes and the deleted-records flag
 * straight to the server call, with no caching and no events raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiProductPackagingService : IProductPackagingService
    {
        private readonly IApiClient _apiClient;

        public ApiProductPackagingService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<List<ProductPackaging>> GetAllAsync(string[] includes = null, bool includeDeleted = false) =>
            await _apiClient.Hub.ProductPackaging_GetAllAsync(includes, includeDeleted);
    }
}
