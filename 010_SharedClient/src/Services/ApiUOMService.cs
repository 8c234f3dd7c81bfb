/*
 * Client-side unit-of-measure service that sends each query and write to the UOM_ methods on the
 * API hub, with an optional UomFilter on searches, paging and navigation. Navigation reads convert
 * each OrderCriterion to a SerializableOrderCriterion first. Add, update and delete raise the
 * matching entity event after the hub call returns. SaveAsync chooses between add and update by
 * Id. GetSystemBaseUnitAsync builds on GetAllAsync and picks the unit on the client.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

using System.Collections.Generic;

namespace Shared.Client.Services;

public class ApiUOMService : IUOMService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiUOMService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<UOM?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.UOM_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// search and filter are forwarded side by side. The result is nullable, so callers must handle
    /// a null list.
    /// </summary>
    public async Task<List<UOM>?> GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.UOM_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<UOM>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.UOM_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<UOM>?> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.UOM_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    /// <summary>
    /// Fetches all units with default options (no search, no filter, no deleted rows), then takes
    /// the first unit with IsSystemBaseUnit set. First throws InvalidOperationException when no
    /// unit is flagged. A null list from the hub makes First throw ArgumentNullException, because
    /// the ! only silences the compiler.
    /// </summary>
    public async Task<UOM?> GetSystemBaseUnitAsync(string[]? includes = null)
    {
        return (await GetAllAsync())!
            .First(u => u.IsSystemBaseUnit);
    }

    public async Task<UOM?> GetFirstAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        // A null orderCriteria stays null instead of becoming an empty list, and the filter is
        // sent alongside the converted criteria.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<UOM>(oc)).ToList();
        return await _apiClient.Hub.UOM_GetFirstAsync(filter, serializableCriteria, includes);
    }

    public async Task<UOM?> GetLastAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<UOM>(oc)).ToList();
        return await _apiClient.Hub.UOM_GetLastAsync(filter, serializableCriteria, includes);
    }

    public async Task<UOM?> GetNextAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<UOM>(oc)).ToList();
        return await _apiClient.Hub.UOM_GetNextAsync(currentId, filter, serializableCriteria, includes);
    }

    public async Task<UOM?> GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<UOM>(oc)).ToList();
        return await _apiClient.Hub.UOM_GetPreviousAsync(currentId, filter, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(UOM uom)
    {
        var id = await _apiClient.Hub.UOM_AddAsync(uom);

        // The created event carries the id returned by the hub rather than any id on the passed
        // unit.
        _entityEventStore.Raise(new EntityCreatedEvent<UOM, Guid>(id));

        return id;
    }

    public async Task<Guid> UpdateAsync(UOM uom)
    {
        var id = await _apiClient.Hub.UOM_UpdateAsync(uom);

        _entityEventStore.Raise(new EntityUpdatedEvent<UOM, Guid>(id));

        return id;
    }

    public async Task<bool> DeleteAsync(UOM uom)
    {
        var response = await _apiClient.Hub.UOM_DeleteAsync(uom);

        // Raised whatever the hub's bool result is. Id!.Value throws InvalidOperationException
        // when Id is null, after the hub delete has already been sent.
        _entityEventStore.Raise(new EntityDeletedEvent<UOM, Guid>(uom.Id!.Value));

        return response;
    }

    public async Task<Guid> SaveAsync(UOM uom)
    {
        // A null Id routes to AddAsync and any set Id to UpdateAsync, and each path raises its own
        // event.
        if (uom.Id == null) return await AddAsync(uom);
        else return await UpdateAsync(uom);
    }
}
