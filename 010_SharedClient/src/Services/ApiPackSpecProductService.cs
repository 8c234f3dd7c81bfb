/*
 * Gives read-only access to pack spec products through the API client's hub. One call lists all of
 * them and another lists those tied to one product, and each result comes back exactly as the hub
 * returns it.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecProductService : IPackSpecProductService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecProductService(IApiClient apiClient,
           IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpecProduct_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Returns a list for the given product id rather than a single item, with includes passed
    /// through unchanged.
    /// </summary>
    public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpecProduct_GetByProductIdAsync(productId, includes);
    }

}
