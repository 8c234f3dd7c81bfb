/*
 * Handling units are looked up, listed, synchronized and saved by forwarding each call directly to
 * one hub method on the API client and returning its result unchanged. Lookups cover id, label
 * code, a batch of ids, search with a filter, the latest update time for a filter, and the
 * entities changed after a given time. No method in this class raises entity events or caches
 * results.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiHandlingUnitService : IHandlingUnitService
    {
        private readonly IApiClient _apiClient;
        private readonly Shared.Events.Interfaces.IEntityEventStore _entityEventStore;

        public ApiHandlingUnitService(IApiClient apiClient, Shared.Events.Interfaces.IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<HandlingUnit?> FindByIdAsync(Guid handlingUnitId, string[]? includes = null)
        {
            return await _apiClient.Hub.HandlingUnit_FindByIdAsync(handlingUnitId, includes);
        }

        public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null)
        {
            // Looks an entity up by its label code instead of its Guid; the returned entity may be
            // null.
            return await _apiClient.Hub.HandlingUnit_FindByLabelCodeAsync(labelCode, includes);
        }

        public async Task<List<HandlingUnit>> GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.HandlingUnit_GetAllAsync(search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// A null returned by the hub is passed straight to the caller, so callers must handle the
        /// case with no timestamp.
        /// </summary>
        public async Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.HandlingUnit_GetLastUpdatedAtAsync(filter, includeDeleted);
        }

        public async Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.HandlingUnit_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        }

        public async Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
        {
            // The ids enumerable is handed to the hub as given, without being materialized or
            // de-duplicated here.
            return await _apiClient.Hub.HandlingUnit_GetByIdsAsync(ids, includes);
        }

        /// <summary>
        /// The caller gets the list the hub sends back, not the list that was passed in.
        /// </summary>
        public async Task<List<HandlingUnit>> SyncManyAsync(List<HandlingUnit> handlingUnits)
        {
            return await _apiClient.Hub.HandlingUnit_SyncManyAsync(handlingUnits);
        }

        public async Task<Guid> SaveAsync(HandlingUnit handlingUnit)
        {
            // Returns the Guid from the hub; add versus update is not decided on the client,
            // unlike the other services.
            return await _apiClient.Hub.HandlingUnit_SaveAsync(handlingUnit);
        }
    }
}
