/*
 * Client-side ISeriesService that forwards each Series query and write to the matching Series_
 * method on _apiClient.Hub and returns the awaited result. Ordering-based lookups first turn typed
 * order criteria into SerializableOrderCriterion objects before the hub call. Writes go through
 * AddAsync, UpdateAsync or DeleteAsync, and each raises an entity event on the shared
 * IEntityEventStore once its hub call has returned. SaveAsync chooses between adding and updating
 * by whether the Id is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiSeriesService : ISeriesService
    {
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Receives created, updated and deleted events for Series after each write completes.
        /// Queries never touch it.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiSeriesService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<Series> FindByIdAsync(Guid id, string[] includes = null)
        {
            return await _apiClient.Hub.Series_FindByIdAsync(id, includes);
        }

        public async Task<Series> FindByCodeAsync(string code, string[] includes = null)
        {
            return await _apiClient.Hub.Series_FindByCodeAsync(code, includes);
        }

        public async Task<List<Series>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Series_GetAllAsync(includes, includeDeleted);
        }

        public async Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Series_GetUpdatedSinceAsync(dateTime, includes: includes, includeDeleted: includeDeleted);
        }

        public async Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null)
        {
            return await _apiClient.Hub.Series_GetPaginatedAsync(pageNumber, pageSize, search, includes: includes);
        }

        public async Task<Series> GetFirstAsync(List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null)
        {
            // A null criteria list stays null and reaches the hub as null, and an empty list
            // becomes an empty list. Each OrderCriterion<Series> converts to exactly one
            // serializable entry, in the same order, so two criteria give two entries.
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Series_GetFirstAsync(serializableCriteria, includes);
        }

        public async Task<Series> GetLastAsync(List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Series_GetLastAsync(serializableCriteria, includes);
        }

        public async Task<Series> GetNextAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Series_GetNextAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Series> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Series_GetPreviousAsync(currentId, serializableCriteria, includes);
        }
        
        public async Task<Guid> AddAsync(Series series)
        {
            // The event is raised only after this await completes, so if the hub call throws, no
            // created event is raised and the exception reaches the caller. The event carries the
            // id the hub returned, not series.Id.
            var id = await _apiClient.Hub.Series_AddAsync(series);
            _entityEventStore.Raise(new EntityCreatedEvent<Series, Guid>(id));
            return id;
        }

        public async Task<Guid> UpdateAsync(Series series)
        {
            var id = await _apiClient.Hub.Series_UpdateAsync(series);
            _entityEventStore.Raise(new EntityUpdatedEvent<Series, Guid>(id));
            return id;
        }

        public async Task<Guid> SaveAsync(Series series)
        {
            // A null Id means the entity is new. For example, a Series with Id null goes to
            // AddAsync and raises a created event, while one with any Guid value goes to
            // UpdateAsync and raises an updated event.
            if (series.Id == null)
            {
                return await AddAsync(series);
            }
            else
            {
                return await UpdateAsync(series);
            }
        }

        public async Task<bool> DeleteAsync(Series series)
        {
            var res = await _apiClient.Hub.Series_DeleteAsync(series);
            // The deleted event is raised whatever bool the hub returned, but not if the hub call
            // throws. series.Id must have a value here: a null Id makes .Value throw
            // InvalidOperationException after the hub call has already run.
            _entityEventStore.Raise(new EntityDeletedEvent<Series, Guid>(series.Id.Value));
            return res;
        }
    }
}
