/*
 * Vehicle reads and writes are forwarded to a remote hub reached through the API client, and the
 * hub's results are returned unchanged. For the ordered lookups, order criteria are first
 * converted to a serializable form before they are sent. Each write raises an entity event on the
 * shared event store once the hub call returns, so other parts of the client learn of the change.
 * If a hub call throws, no event is raised, because each raise comes after the awaited call.
 */
using Shared.Client.Interfaces;
using Shared.Client.ViewModels;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.Client.Services
{
    public class ApiVehicleService : IVehicleService
    {
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Write methods report changes here after the hub has answered; read methods never touch
        /// it.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiVehicleService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// Read methods pass their arguments straight to the hub and raise no events.
        /// </summary>
        public async Task<List<Vehicle>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.Vehicle_GetAllAsync(includes, includeDeleted);

        public async Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.Vehicle_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

        public async Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null)
            => await _apiClient.Hub.Vehicle_GetPaginatedAsync(pageNumber, pageSize, search, includes);

        public async Task<Vehicle?> FindByIdAsync(Guid id, string[] includes = null)
            => await _apiClient.Hub.Vehicle_FindByIdAsync(id, includes);

        public async Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string[] includes = null)
            => await _apiClient.Hub.Vehicle_FindByLicensePlateAsync(licensePlate, includes);

        public async Task<Vehicle?> GetFirstAsync(List<OrderCriterion<Vehicle>>? orderCriteria = null, string[] includes = null)
        {
            // A null criteria list yields null rather than an empty list, so the hub receives
            // null. Two criteria become two serializable criteria in the same order. The three
            // methods below repeat this conversion.
            var sortParams = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Vehicle_GetFirstAsync(sortParams, includes);
        }

        public async Task<Vehicle?> GetLastAsync(List<OrderCriterion<Vehicle>>? orderCriteria = null, string[] includes = null)
        {
            var sortParams = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Vehicle_GetLastAsync(sortParams, includes);
        }

        public async Task<Vehicle?> GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>>? orderCriteria = null, string[] includes = null)
        {
            var sortParams = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Vehicle_GetNextAsync(currentId, sortParams, includes);
        }

        public async Task<Vehicle?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>>? orderCriteria = null, string[] includes = null)
        {
            var sortParams = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Vehicle_GetPreviousAsync(currentId, sortParams, includes);
        }

        public async Task<Guid> AddAsync(Vehicle vehicle)
        { 
            var result = await _apiClient.Hub.Vehicle_AddAsync(vehicle);
            // The event carries the id returned by the hub, not the vehicle's own Id, which may
            // still be null at this point.
            await _entityEventStore.Raise(new EntityCreatedEvent<Vehicle, Guid>(result));
            return result;
        }

        public async Task<Guid> UpdateAsync(Vehicle vehicle)
        {
            var result = await _apiClient.Hub.Vehicle_UpdateAsync(vehicle);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Vehicle, Guid>(result));
            return result;
        }

        public async Task<Guid> SaveAsync(Vehicle vehicle)
        {
            // A null Id sends the vehicle to AddAsync; any value sends it to UpdateAsync. Each of
            // those methods raises its own event, so SaveAsync raises none itself.
            if (vehicle.Id == null)
                return await AddAsync(vehicle);
            return await UpdateAsync(vehicle);
        }

        public async Task<bool> DeleteAsync(Vehicle vehicle)
        {
            var result = await _apiClient.Hub.Vehicle_DeleteAsync(vehicle);
            // This requires vehicle.Id to be set, since Value on a null Id throws, and that would
            // happen after the hub delete has already run. The event is raised whatever flag the
            // hub returned.
            await _entityEventStore.Raise(new EntityDeletedEvent<Vehicle, Guid>(vehicle.Id!.Value));
            return result;
        }

        public async Task<SaveManyResult> SaveManyAsync(List<Vehicle> vehicles)
        {
            var result = await _apiClient.Hub.Vehicle_SaveManyAsync(vehicles);
            // The batch raises a single event built from the hub's created and updated ids, with
            // an empty collection for deleted ids.
            await _entityEventStore.Raise(new EntitiesChangedEvent<Vehicle, Guid>(result.CreatedIds, result.UpdatedIds, []));
            return result;
        }
    }
}
