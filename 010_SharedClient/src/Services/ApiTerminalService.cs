/*
 * Client-side ITerminalService that forwards Terminal queries and writes to the matching Terminal_
 * methods on _apiClient.Hub. Lookups by id or code declare a nullable result. Listing and paging
 * take optional search text and a TerminalFilter. First, last, next and previous lookups first
 * convert typed order criteria to SerializableOrderCriterion. AddAsync, UpdateAsync and
 * DeleteAsync each raise an entity event on the shared IEntityEventStore once their hub call
 * returns, and SaveAsync chooses add or update by whether the Id is set.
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
    public class ApiTerminalService : ITerminalService
    {
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Shared sink for created, updated and deleted Terminal events. Only the write methods use
        /// it.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiTerminalService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<Terminal?> FindByIdAsync(Guid id, string[] includes = null)
        {
            return await _apiClient.Hub.Terminal_FindByIdAsync(id, includes);
        }

        public async Task<Terminal?> FindByCodeAsync(string code, string[] includes = null)
        {
            return await _apiClient.Hub.Terminal_FindByCodeAsync(code, includes);
        }

        public async Task<List<Terminal>> GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Terminal_GetAllAsync(search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// Selects terminals by the code of their terminal type rather than by a TerminalFilter. No
        /// includeDeleted flag is passed on this path.
        /// </summary>
        public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
        {
            return await _apiClient.Hub.Terminal_GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
        }

        public async Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Terminal_GetUpdatedSinceAsync(dateTime: dateTime, includes: includes, includeDeleted: includeDeleted);
        }

        public async Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null)
        {
            return await _apiClient.Hub.Terminal_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes: includes);
        }

        public async Task<Terminal> GetFirstAsync(List<OrderCriterion<Terminal>> orderCriteria = null, string[]? includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Terminal_GetFirstAsync(serializableCriteria, includes);
        }

        public async Task<Terminal> GetLastAsync(List<OrderCriterion<Terminal>> orderCriteria = null, string[]? includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Terminal_GetLastAsync(serializableCriteria, includes);
        }

        public async Task<Terminal> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>> orderCriteria = null, string[]? includes = null)
        {
            // currentId identifies the starting Terminal, and the criteria define the order used
            // to find the one after it. A null criteria list stays null.
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Terminal_GetNextAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Terminal> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>> orderCriteria = null, string[]? includes = null)
        {
            var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Terminal_GetPreviousAsync(currentId, serializableCriteria, includes);
        }
        
        public async Task<Guid> AddAsync(Terminal terminal)
        {
            // The created event uses the Guid the hub returns and is raised only after the call
            // succeeds. An exception from the hub skips the event.
            var id = await _apiClient.Hub.Terminal_AddAsync(terminal);
            _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(id));
            return id;
        }

        public async Task<Guid> UpdateAsync(Terminal terminal)
        {
            var id = await _apiClient.Hub.Terminal_UpdateAsync(terminal);
            _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(id));
            return id;
        }

        public async Task<Guid> SaveAsync(Terminal terminal)
        {
            // For example, a Terminal with Id null is added and raises a created event, while one
            // with Id set is updated and raises an updated event.
            if (terminal.Id == null)
            {
                return await AddAsync(terminal);
            }
            else
            {
                return await UpdateAsync(terminal);
            }
        }

        public async Task<bool> DeleteAsync(Terminal terminal)
        {
            bool res = await _apiClient.Hub.Terminal_DeleteAsync(terminal);
            // The event is raised whether res is true or false, but not if the hub call throws.
            // terminal.Id must be non-null, or .Value throws InvalidOperationException after the
            // hub call has run.
            _entityEventStore.Raise(new EntityDeletedEvent<Terminal, Guid>(terminal.Id.Value));
            return res;
        }
    }
}
