/*
 * Holds two hub-backed clients. ApiTerminalStateService reads and writes TerminalState records
 * through the TerminalState_ hub methods and raises a created or updated event on
 * IEntityEventStore after each write returns. ApiTerminalTemplateScreenService lists
 * TerminalTemplateScreen records. SaveAsync chooses between adding and updating by whether the Id
 * is null, and no delete operation is offered for terminal states.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiTerminalStateService : ITerminalStateService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiTerminalStateService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<TerminalState> FindByIdAsync(Guid id, string[] includes = null)
        {
            return await _apiClient.Hub.TerminalState_FindByIdAsync(id, includes);
        }

        public async Task<List<TerminalState>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.TerminalState_GetAllAsync(includes, includeDeleted);
        }

        public async Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.TerminalState_GetUpdatedSinceAsync(dateTime, includes: includes, includeDeleted: includeDeleted);
        }

        public async Task<Guid> AddAsync(TerminalState terminalState)
        {
            // The event is raised only after the hub returns the id. If the call throws, no
            // created event is raised.
            var id = await _apiClient.Hub.TerminalState_AddAsync(terminalState);
            _entityEventStore.Raise(new EntityCreatedEvent<TerminalState, Guid>(id));
            return id;
        }

        public async Task<Guid> UpdateAsync(TerminalState terminalState)
        {
            var id = await _apiClient.Hub.TerminalState_UpdateAsync(terminalState);
            _entityEventStore.Raise(new EntityUpdatedEvent<TerminalState, Guid>(id));
            return id;
        }

        public async Task<Guid> SaveAsync(TerminalState terminal)
        {
            // A null Id means add and a created event. Any set Id means update and an updated
            // event.
            if (terminal.Id == null)
            {
                return await AddAsync(terminal);
            }
            else
            {
                return await UpdateAsync(terminal);
            }
        }
    }

    /// <summary>
    /// Implements no interface and takes no event store. It only forwards listing calls, with
    /// includes and includeDeleted, to the hub.
    /// </summary>
    public class ApiTerminalTemplateScreenService
    {
        private readonly IApiClient _apiClient;

        public ApiTerminalTemplateScreenService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }
        public async Task<List<TerminalTemplateScreen>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.TerminalTemplateScreen_GetAllAsync(includes, includeDeleted);
        }
    }
}
