/*
 * Employees are read through hub methods on the API client, covering id, code, updated-since, full
 * list, pagination and ordered navigation with serializable order criteria. Add, update, delete
 * and batch save call the hub, then start raising an entity event. Each Raise task is discarded,
 * not awaited, so these methods return as soon as the hub call completes. A failure surfacing
 * inside that discarded task is not observed by the caller. SaveAsync routes on the Id;
 * SaveManyAsync reports a whole batch in one combined event.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Implémentation client API du service de gestion des employés
/// </summary>
public class ApiEmployeeService : IEmployeeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEmployeeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore= entityEventStore;
    }

    public async Task<Employee?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Employee_FindByIdAsync(id, includes);
    }

    public async Task<Employee?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Employee_FindByCodeAsync(code, includes);
    }

    /// <summary>
    /// Forwards the timestamp unchanged; includeDeleted is passed through to the hub.
    /// </summary>
    public async Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Employee_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<List<Employee>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Employee_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Employee_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Employee?> GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null for the hub; otherwise the criteria are converted one by
        // one in their given order.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Employee?> GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Employee?> GetNextAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Employee?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetPreviousAsync(currentId, serializableCriteria, includes);
    }


    public async Task<Guid> AddAsync(Employee employee)
    {
        var result = await _apiClient.Hub.Employee_AddAsync(employee);
        // The discard means AddAsync may return while the event store is still handling the
        // created event; the event carries the Guid the hub returned.
        _ = _entityEventStore.Raise(new EntityCreatedEvent<Employee, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(Employee employee)
    {
        var result = await _apiClient.Hub.Employee_UpdateAsync(employee);
        // Also fire-and-forget, with the Guid returned by the hub as the entity key.
        _ = _entityEventStore.Raise(new EntityUpdatedEvent<Employee, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveAsync(Employee employee)
    {
        // Only a null Id is routed to AddAsync; any other value goes to UpdateAsync.
        if (!employee.Id.HasValue)
            return await AddAsync(employee);
        return await UpdateAsync(employee);
    }

    public async Task<bool> DeleteAsync(Employee employee)
    {
        var result = await _apiClient.Hub.Employee_DeleteAsync(employee);
        // Raised whatever boolean the hub returned; the null-forgiving access throws
        // InvalidOperationException for an employee without an Id, after the hub call has already
        // run.
        _ = _entityEventStore.Raise(new EntityDeletedEvent<Employee, Guid>(employee.Id!.Value));
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Employee> employees)
    {
        var result = await _apiClient.Hub.Employee_SaveManyAsync(employees);
        // One aggregate event carries the created and updated ids from the hub result plus an
        // empty third id array. For example, if the result lists one created and two updated ids,
        // listeners get a single event holding all three rather than three separate events.
        _ = _entityEventStore.Raise(new EntitiesChangedEvent<Employee, Guid>(result.CreatedIds, result.UpdatedIds, Array.Empty<Guid>()));
        return result;
    }
}
