using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Offline shipment service over the hub. The hub has one save call for insert and update, so
/// the event type is decided on the client.
/// </summary>
public class ApiOfflineShipmentService : IOfflineShipmentService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiOfflineShipmentService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<OfflineShipment> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.OfflineShipment_FindByIdAsync(id, includes);
    }

    public async Task<OfflineShipment> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _apiClient.Hub.OfflineShipment_FindByBarcodeAsync(barcode, includes);
    }

    public async Task<List<OfflineShipment>> GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.OfflineShipment_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.OfflineShipment_GetCountAsync(filter, includeDeleted);
    }

    public async Task<Guid> SaveAsync(OfflineShipment offlineShipping)
    {
        // Captured before the save, which may leave an Id on a new shipment.
        var isNew = !offlineShipping.Id.HasValue;
        var id = await _apiClient.Hub.OfflineShipment_SaveAsync(offlineShipping);

        if (isNew)
            _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(id));
        else
            _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(id));

        return id;
    }
}
