/*
 * Client-side customer service: reads go straight to the API client's hub, and each write also
 * publishes an entity event through the shared store once the hub call returns. Ordered paging and
 * navigation convert typed order criteria into the serializable criteria the hub accepts.
 * SaveAsync chooses add or update by whether the customer has an id. SaveManyAsync sends a whole
 * batch in one hub call and raises a single combined change event.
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
	public class ApiCustomerService : ICustomerService
	{
		private readonly IApiClient _apiClient;
		/// <summary>
		/// Written to only by the write methods; reads raise no events.
		/// </summary>
		private readonly IEntityEventStore _entityEventStore;

		public ApiCustomerService(IApiClient apiClient, IEntityEventStore entityEventStore)
		{
			this._apiClient = apiClient;
			this._entityEventStore = entityEventStore;
		}

		public async Task<Customer?> FindByIdAsync(Guid id, string[]? includes = null)
		{
			return await _apiClient.Hub.Customer_FindByIdAsync(id, includes);
		}

		public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
		{
			return await _apiClient.Hub.Customer_FindByCodeAsync(code, includes);
		}

		public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
		{
			return await _apiClient.Hub.Customer_FindByVatNumberAsync(vatNumber, includes);
		}

		public async Task<List<Customer>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
		{
			return await _apiClient.Hub.Customer_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
		}

		public async Task<List<Customer>?> GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
		{
			return await _apiClient.Hub.Customer_GetAllAsync(search, filter, includes, includeDeleted);
		}

		public async Task<PaginatedResult<Customer>?> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, string[]? includes = null)
		{
			return await _apiClient.Hub.Customer_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
		}

		/// <summary>
		/// A null orderCriteria stays null through the null-conditional Select, while an empty list
		/// is sent as an empty list.
		/// </summary>
		public async Task<PaginatedResult<Customer>?> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Customer> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Customer_GetPaginated2Async(pageNumber, pageSize, search, serializableOrderCriteria, includes);
		}

		public async Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Customer> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Customer_GetFirstAsync(serializableOrderCriteria, includes);
		}

		public async Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Customer> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Customer_GetLastAsync(serializableOrderCriteria, includes);
		}

		/// <summary>
		/// The hub locates the customer next to currentId under the same converted ordering
		/// GetFirstAsync and GetLastAsync use; the result may be null.
		/// </summary>
		public async Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Customer> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Customer_GetNextAsync(currentId, serializableOrderCriteria, includes);
		}

		public async Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
		{
			// Convert OrderCriterion<Customer> to SerializableOrderCriterion
			var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
			
			return await _apiClient.Hub.Customer_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
		}

		public async Task<Guid> AddAsync(Customer customer)
		{
			// The event follows the awaited call, so an exception from the hub skips it; the id
			// raised is the hub's, not customer.Id.
			var id = await _apiClient.Hub.Customer_AddAsync(customer);
			
			_entityEventStore.Raise(new EntityCreatedEvent<Customer, Guid>(id));
			
			return id;
		}

		public async Task<Guid> UpdateAsync(Customer customer)
		{
			var id = await _apiClient.Hub.Customer_UpdateAsync(customer);
			
			_entityEventStore.Raise(new EntityUpdatedEvent<Customer, Guid>(id));
			
			return id;
		}

		public async Task<Guid> SaveAsync(Customer customer)
		{
			// Only Id.HasValue decides the route: a customer with a caller-assigned Guid is sent
			// as an update, and each branch raises its own event.
			if (!customer.Id.HasValue)
			{
				return await AddAsync(customer);
			}
			else
			{
				return await UpdateAsync(customer);
			}
		}

		public async Task<bool> DeleteAsync(Customer customer)
		{
			var result = await _apiClient.Hub.Customer_DeleteAsync(customer);
			
			// Raised regardless of the bool result; customer.Id must be set, since the
			// null-forgiving .Value throws InvalidOperationException when empty, after the hub has
			// already been called.
			_entityEventStore.Raise(new EntityDeletedEvent<Customer, Guid>(customer.Id!.Value));
			
			return result;
		}

		public async Task<SaveManyResult> SaveManyAsync(List<Customer> customers)
		{
			var result = await _apiClient.Hub.Customer_SaveManyAsync(customers);

			// One EntitiesChangedEvent covers the whole batch, built from the hub's CreatedIds and
			// UpdatedIds, with an always-empty deleted list. For example, if the hub reports one
			// created and two updated ids, listeners get a single event carrying both lists rather
			// than three separate events.
			_entityEventStore.Raise(new EntitiesChangedEvent<Customer, Guid>(result.CreatedIds, result.UpdatedIds, Array.Empty<Guid>()));

			return result;
		}
	}
}
