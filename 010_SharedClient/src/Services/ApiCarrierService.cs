/*
 * Client-side carrier service that relays every query and write to the API client's hub and, after
 * writes, publishes entity events through the shared event store. The ordered lookups (paged,
 * first, last, next, previous) first convert typed order criteria into the serializable criteria
 * the hub methods take. Each write awaits the hub before raising its event, so a hub call that
 * throws publishes nothing. SaveAsync picks add or update solely from whether the carrier already
 * has an id.
 */
using CommunityToolkit.Mvvm.Messaging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Common;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
	public class ApiCarrierService : ICarrierService
	{
		private readonly IApiClient _apiClient;
		/// <summary>
		/// Only the write methods raise events here; reads never touch it.
		/// </summary>
		private readonly IEntityEventStore _entityEventStore;

		public ApiCarrierService(IApiClient apiClient, IEntityEventStore entityEventStore)
		{
			this._apiClient = apiClient;
			this._entityEventStore = entityEventStore;
		}

		public async Task<Carrier?> FindByIdAsync(Guid id, string[]? includes = null)
		{
			return await _apiClient.Hub.Carrier_FindByIdAsync(id, includes);
		}

		public async Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null)
		{
			return await _apiClient.Hub.Carrier_FindByCodeAsync(code, includes);
		}

		public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
		{
			return await _apiClient.Hub.Carrier_FindByVatNumberAsync(vatNumber, includes);
		}

		public async Task<List<Carrier>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
		{
			return await _apiClient.Hub.Carrier_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
		}

		public async Task<List<Carrier>?> GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
		{
			return await _apiClient.Hub.Carrier_GetAllAsync(search, filter, includes, includeDeleted);
		}

		/// <summary>
		/// Filter-based paging passes the CarrierFilter through as is, whereas GetPaginated2Async
		/// orders by criteria instead of filtering.
		/// </summary>
		public async Task<PaginatedResult<Carrier>?> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, string[]? includes = null)
		{
			return await _apiClient.Hub.Carrier_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
		}

		/// <summary>
		/// pageNumber and pageSize go through unchecked, and a null orderCriteria reaches the hub
		/// as null, not as an empty list, because of the null-conditional Select.
		/// </summary>
		public async Task<PaginatedResult<Carrier>?> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Carrier> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Carrier_GetPaginated2Async(pageNumber, pageSize, search, serializableOrderCriteria, includes);
		}

		public async Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Carrier> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Carrier_GetFirstAsync(serializableOrderCriteria, includes);
		}

		public async Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Carrier> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Carrier_GetLastAsync(serializableOrderCriteria, includes);
		}

		/// <summary>
		/// The hub resolves the neighbour of currentId under the same converted ordering the first
		/// and last lookups use; the result may be null.
		/// </summary>
		public async Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Carrier> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Carrier_GetNextAsync(currentId, serializableOrderCriteria, includes);
		}

		public async Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Carrier> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Carrier_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
		}

		public async Task<Guid> AddAsync(Carrier carrier)
		{
			// The event carries the id returned by the hub rather than carrier.Id, which SaveAsync
			// only routes here when it is unset.
			var id = await _apiClient.Hub.Carrier_AddAsync(carrier);
			
			_entityEventStore.Raise(new EntityCreatedEvent<Carrier, Guid>(id));
			
			return id;
		}

		public async Task<Guid> UpdateAsync(Carrier carrier)
		{
			var id = await _apiClient.Hub.Carrier_UpdateAsync(carrier);
			
			_entityEventStore.Raise(new EntityUpdatedEvent<Carrier, Guid>(id));
			
			return id;
		}

		public async Task<Guid> SaveAsync(Carrier carrier)
		{
			// Routing depends only on Id.HasValue, so a carrier given a Guid by the caller is sent
			// as an update, never as an add.
			if (!carrier.Id.HasValue)
			{
				return await AddAsync(carrier);
			}
			else
			{
				return await UpdateAsync(carrier);
			}
		}

		public async Task<bool> DeleteAsync(Carrier carrier)
		{
			var result = await _apiClient.Hub.Carrier_DeleteAsync(carrier);
			
			// Raised whatever bool the hub returns; carrier.Id must have a value, or the
			// null-forgiving .Value throws InvalidOperationException after the hub call has
			// already run.
			_entityEventStore.Raise(new EntityDeletedEvent<Carrier, Guid>(carrier.Id!.Value));
			
			return result;
		}
	}
}
