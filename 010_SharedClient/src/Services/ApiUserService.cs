/*
 * Client-side user service that sends each query, lookup and write to the User_ methods on the API
 * hub. Users can be found by id, username or PIN code. PinCodeExistsAsync asks the hub to check a
 * PIN code, with an optional user id. Navigation reads convert order criteria to a serializable
 * form first. Add, update and delete await the event store's Raise after the hub call. SaveAsync
 * chooses between add and update by Id.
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

public class ApiUserService : IUserService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiUserService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<User>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.User_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<User>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.User_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<User?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.User_FindByIdAsync(id, includes);
    }

    public async Task<User?> FindByUsernameAsync(string username, string[]? includes = null)
    {
        return await _apiClient.Hub.User_FindByUsernameAsync(username, includes);
    }

    public async Task<User?> FindByPinCodeAsync(string pinCode, string[]? includes = null)
    {
        return await _apiClient.Hub.User_FindByPinCodeAsync(pinCode, includes);
    }

    /// <summary>
    /// userId is forwarded unchanged and stays null when omitted. How it affects the check is
    /// decided by the hub.
    /// </summary>
    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId = null)
    {
        return await _apiClient.Hub.User_PinCodeExistsAsync(pinCode, userId);
    }

    public async Task<PaginatedResult<User>?> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.User_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<User?> GetFirstAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        // A null orderCriteria stays null through ?. instead of becoming an empty list, so the hub
        // receives null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<User>(oc)).ToList();
        return await _apiClient.Hub.User_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<User?> GetLastAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<User>(oc)).ToList();
        return await _apiClient.Hub.User_GetLastAsync(serializableCriteria, includes);
    }

    /// <summary>
    /// currentId and the converted criteria go to the hub, which returns the user it finds or null.
    /// </summary>
    public async Task<User?> GetNextAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<User>(oc)).ToList();
        return await _apiClient.Hub.User_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<User?> GetPreviousAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<User>(oc)).ToList();
        return await _apiClient.Hub.User_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(User user)
    {
        var id = await _apiClient.Hub.User_AddAsync(user);

        // Awaited, so AddAsync returns only after the event store's task completes. The event
        // carries the hub-returned id.
        await _entityEventStore.Raise(new EntityCreatedEvent<User, Guid>(id));

        return id;
    }

    public async Task<Guid> UpdateAsync(User user)
    {
        var id = await _apiClient.Hub.User_UpdateAsync(user);

        await _entityEventStore.Raise(new EntityUpdatedEvent<User, Guid>(id));

        return id;
    }

    public async Task<Guid> SaveAsync(User user)
    {
        // A null Id routes to AddAsync and any set Id to UpdateAsync. Both paths raise and await
        // their own event.
        if (user.Id == null) return await AddAsync(user);
        else return await UpdateAsync(user);
    }

    public async Task<bool> DeleteAsync(User user)
    {
        var response = await _apiClient.Hub.User_DeleteAsync(user);

        // Raised whatever bool the hub returned. Id!.Value throws InvalidOperationException for a
        // user without an Id, after the hub delete call has already completed.
        await _entityEventStore.Raise(new EntityDeletedEvent<User, Guid>(user.Id!.Value));

        return response;
    }
}
