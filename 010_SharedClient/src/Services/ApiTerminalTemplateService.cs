/*
 * Client-side terminal template service that sends every operation to the matching
 * TerminalTemplate_ method on the API client's hub. Reads return the hub result unchanged. The
 * four navigation reads first convert each OrderCriterion into a SerializableOrderCriterion. Add,
 * update and delete notify the entity event store after the hub call returns. SaveAsync chooses
 * between add and update by whether the template already has an Id.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

using System.Linq.Expressions;

namespace Shared.Client.Services;

public class ApiTerminalTemplateService : ITerminalTemplateService
{
    /// <summary>
    /// Every read and write goes through this client's Hub property.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives a created, updated or deleted event after each write's hub call completes, so other
    /// parts of the client can react.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiTerminalTemplateService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<TerminalTemplate>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalTemplate_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalTemplate>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalTemplate_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<Shared.Common.PaginatedResult<TerminalTemplate>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.TerminalTemplate_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<TerminalTemplate?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.TerminalTemplate_FindByIdAsync(id, includes);
    }

    public async Task<TerminalTemplate?> GetFirstAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        // A null orderCriteria stays null through the ?. operator instead of becoming an empty
        // list, so the hub receives null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<TerminalTemplate>(oc)).ToList();
        return await _apiClient.Hub.TerminalTemplate_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<TerminalTemplate?> GetLastAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<TerminalTemplate>(oc)).ToList();
        return await _apiClient.Hub.TerminalTemplate_GetLastAsync(serializableCriteria, includes);
    }

    /// <summary>
    /// Uses the same criteria conversion as GetFirstAsync, and sends currentId unchanged as the
    /// starting point.
    /// </summary>
    public async Task<TerminalTemplate?> GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<TerminalTemplate>(oc)).ToList();
        return await _apiClient.Hub.TerminalTemplate_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<TerminalTemplate?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<TerminalTemplate>(oc)).ToList();
        return await _apiClient.Hub.TerminalTemplate_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(TerminalTemplate terminalTemplate)
    {
        var id = await _apiClient.Hub.TerminalTemplate_AddAsync(terminalTemplate);
        // The created event carries the id returned by the hub, not a value read from the passed
        // template.
        _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var id = await _apiClient.Hub.TerminalTemplate_UpdateAsync(terminalTemplate);
        _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(id));
        return id;
    }

    public async Task<Guid> SaveAsync(TerminalTemplate terminalTemplate)
    {
        // A null Id routes to AddAsync and any set Id to UpdateAsync. Each path raises its own
        // event, so SaveAsync raises none itself.
        if (terminalTemplate.Id == null) return await AddAsync(terminalTemplate);
        else return await UpdateAsync(terminalTemplate);
    }

    public async Task<bool> DeleteAsync(TerminalTemplate terminalTemplate)
    {
        var response = await _apiClient.Hub.TerminalTemplate_DeleteAsync(terminalTemplate);
        // The deleted event is raised whatever bool the hub returned. Its id comes from the passed
        // template, and Id.Value throws InvalidOperationException when Id is null, after the hub
        // delete has already run.
        _entityEventStore.Raise(new EntityDeletedEvent<TerminalTemplate, Guid>(terminalTemplate.Id.Value));
        return response;
    }
}
