/*
 * Read-only client for StockTrackingType that forwards lookups by id and full listings to the
 * matching StockTrackingType_ methods on _apiClient.Hub and returns the awaited result. It offers
 * no write methods.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiStockTrackingTypeService : IStockTrackingTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiStockTrackingTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<StockTrackingType> FindByIdAsync(Guid id, string[] includes = null)
    {
        return await _apiClient.Hub.StockTrackingType_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// includeDeleted defaults to false and is passed through unchanged together with includes,
    /// which may be null.
    /// </summary>
    public async Task<List<StockTrackingType>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.StockTrackingType_GetAllAsync(includes, includeDeleted);
    }
}
