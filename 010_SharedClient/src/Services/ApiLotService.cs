using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Lot service over the hub. The hub has one save call for insert and update, so the event type
/// is decided on the client, as for trade lots; syncs raise no events.
/// </summary>
public class ApiLotService : ILotService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiLotService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Lot> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Lot_FindByIdAsync(id, includes);
    }

    public async Task<List<Lot>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        return await _apiClient.Hub.Lot_GetByIdsAsync(ids, includes);
    }

    public async Task<List<Lot>> GetAllAsync(string? search = null, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Lot_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Lot_GetLastUpdatedAtAsync(filter, includeDeleted);
    }

    public async Task<List<Lot>> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Lot_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Lot_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Guid> SaveAsync(Lot lot)
    {
        // Captured before the save, which may leave an Id on a new lot.
        var isNew = !lot.Id.HasValue;
        var id = await _apiClient.Hub.Lot_SaveAsync(lot);

        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<Lot, Guid>(id));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Lot, Guid>(id));

        return id;
    }

    public async Task<List<Lot>> SyncManyAsync(List<Lot> lots)
    {
        return await _apiClient.Hub.Lot_SyncManyAsync(lots);
    }
}
