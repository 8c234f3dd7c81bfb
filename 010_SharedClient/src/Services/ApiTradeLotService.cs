/*
 * Client-side trade lot service that sends reads, lookups by id or code, and saves to the API hub.
 * Each save reports a created or updated event to the entity event store. SyncManyAsync hands a
 * batch of Lot entities to the hub's Lot_SyncManyAsync and raises no event.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

using System.Linq.Expressions;

namespace Shared.Client.Services;

public class ApiTradeLotService : ITradeLotService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiTradeLotService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<TradeLot>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TradeLot_GetAllAsync(includes, includeDeleted);
    }

    public async Task<Shared.Common.PaginatedResult<TradeLot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.TradeLot_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<TradeLot?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.TradeLot_FindByIdAsync(id, includes);
    }

    public async Task<TradeLot?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.TradeLot_FindByCodeAsync(code, includes);
    }

    public async Task<Guid> SaveAsync(TradeLot tradeLot)
    {
        // Checked before the hub call, so the event kind follows the trade lot as the caller
        // passed it. No Id gives a created event, and an existing Id gives an updated one.
        var isNew = !tradeLot.Id.HasValue;
        var result = await _apiClient.Hub.TradeLot_SaveAsync(tradeLot);

        // Awaiting Raise means SaveAsync returns only once the event store's task has finished,
        // and both events carry the id the hub returned.
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(result));

        return result;
    }

    public async Task<List<Lot>?> SyncManyAsync(List<Lot> lots)
    {
        return await _apiClient.Hub.Lot_SyncManyAsync(lots);
    }
}
