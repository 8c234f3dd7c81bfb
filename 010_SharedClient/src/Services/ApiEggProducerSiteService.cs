/*
 * Egg producer sites are read and written by forwarding every call to a matching hub method on the
 * API client and returning its result unchanged. The first, last, next and previous lookups turn
 * each typed order criterion into a serializable one before the call. Add, update and delete await
 * the hub call, then await raising an entity event in the shared event store. So an event is
 * raised only when the hub call did not throw, and the caller gets its result only after the
 * store's Raise task completes. SaveAsync picks add or update from whether the entity already has
 * an Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;
using Shared.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Interfaces;
using Shared.Events;

namespace Shared.Client.Services
{
    public class ApiEggProducerSiteService : IEggProducerSiteService
    {
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Receives created, updated and deleted events after each successful hub write; reads
        /// never touch it.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiEggProducerSiteService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<List<EggProducerSite>> GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.EggProducerSite_GetAllAsync(search, filter, includes, includeDeleted);
        }

        public async Task<PaginatedResult<EggProducerSite>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null)
        {
            return await _apiClient.Hub.EggProducerSite_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        }

        public async Task<List<EggProducerSite>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.EggProducerSite_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        public async Task<EggProducerSite?> FindByIdAsync(Guid id, string[]? includes = null)
        {
            return await _apiClient.Hub.EggProducerSite_FindByIdAsync(id, includes);
        }

        public async Task<EggProducerSite?> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _apiClient.Hub.EggProducerSite_FindByCodeAsync(code, includes);
        }

        public async Task<EggProducerSite?> GetFirstAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
        {
            // When orderCriteria is null the null-conditional leaves serializableCriteria null, so
            // the hub gets null rather than an empty list; otherwise the criteria are converted in
            // their given order.
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.EggProducerSite_GetFirstAsync(serializableCriteria, includes);
        }

        public async Task<EggProducerSite?> GetLastAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.EggProducerSite_GetLastAsync(serializableCriteria, includes);
        }

        /// <summary>
        /// currentId and the same ordering are sent together, so the hub can locate the entity that
        /// follows currentId under that ordering.
        /// </summary>
        public async Task<EggProducerSite?> GetNextAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.EggProducerSite_GetNextAsync(currentId, serializableCriteria, includes);
        }

        public async Task<EggProducerSite?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.EggProducerSite_GetPreviousAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Guid> AddAsync(EggProducerSite eggProducerSite)
        {
            var result = await _apiClient.Hub.EggProducerSite_AddAsync(eggProducerSite);
            // The event carries the Guid returned by the hub, not the Id on the passed entity, so
            // a newly assigned Id reaches listeners.
            await _entityEventStore.Raise(new EntityCreatedEvent<EggProducerSite, Guid>(result));
            return result;
        }

        public async Task<Guid> UpdateAsync(EggProducerSite eggProducerSite)
        {
            var result = await _apiClient.Hub.EggProducerSite_UpdateAsync(eggProducerSite);
            // As with AddAsync, the event uses the Guid the hub returned.
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggProducerSite, Guid>(result));
            return result;
        }

        public async Task<Guid> SaveAsync(EggProducerSite eggProducerSite)
        {
            // Only a null Id counts as new and goes to AddAsync; any Id value, Guid.Empty
            // included, goes to UpdateAsync.
            if (!eggProducerSite.Id.HasValue)
                return await AddAsync(eggProducerSite);
            return await UpdateAsync(eggProducerSite);
        }

        public async Task<bool> DeleteAsync(EggProducerSite eggProducerSite)
        {
            var result = await _apiClient.Hub.EggProducerSite_DeleteAsync(eggProducerSite);
            // The deleted event is raised whatever boolean the hub returned and uses the Id of the
            // passed entity; the null-forgiving access means an entity without an Id throws
            // InvalidOperationException here, after the hub call has already run.
            await _entityEventStore.Raise(new EntityDeletedEvent<EggProducerSite, Guid>(eggProducerSite.Id!.Value));
            return result;
        }
    }
}
