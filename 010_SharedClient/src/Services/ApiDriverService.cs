/*
 * Implements the driver service on the client by forwarding each call to a matching Driver_ method
 * on the API client's hub and returning its result. Reads pass includes, paging, search and date
 * arguments through unchanged, while the four ordered lookups first turn each OrderCriterion into
 * a SerializableOrderCriterion for the hub. Each write calls the hub first and only then raises a
 * created, updated, deleted or changed event on the shared event store, so an exception from the
 * hub means no event is raised. SaveAsync picks add or update by whether the driver has an Id.
 */
namespace Shared.Client.Services;

using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Common.Interfaces;

using Reporting.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

using QR;

using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Linq;

using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;

using Nerdbank.MessagePack;

public class ApiDriverService : IDriverService
{

    // safes
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Shared store that receives an entity event after each write in this class, so other
    /// listeners learn about driver changes.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiDriverService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Driver> FindByIdAsync(Guid seriesId, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_FindByIdAsync(seriesId, includes);
    }

    public async Task<Driver?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_FindByCodeAsync(code, includes);
    }

    public async Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Driver_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Driver_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<Driver> GetFirstAsync(List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        // A null list stays null instead of becoming empty; otherwise each criterion is converted
        // in order, so two criteria give a two-item list in the same order.
        var serializableOrderCriterion = orderCriteria == null ? null : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetFirstAsync(serializableOrderCriterion, includes);
    }

    public async Task<Driver> GetLastAsync(List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriterion = orderCriteria == null ? null : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetLastAsync(serializableOrderCriterion, includes);
    }

    public async Task<Driver> GetNextAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        // Same conversion as in GetFirstAsync, with currentId sent alongside the converted
        // criteria.
        var serializableOrderCriterion = orderCriteria == null ? null : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetNextAsync(currentId, serializableOrderCriterion, includes);
    }

    public async Task<Driver> GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriterion = orderCriteria == null ? null : orderCriteria.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetPreviousAsync(currentId, serializableOrderCriterion, includes);
    }

    /* METHODS THAT CHANGE STATE */
    public async Task<Guid> AddAsync(Driver driver)
    {
        var id = await _apiClient.Hub.Driver_AddAsync(driver);

        // The event carries the id the hub returned, which is also the method's result.
        _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(id));
        
        return id;
    }

    public async Task<Guid> UpdateAsync(Driver driver)
    {
        var id = await _apiClient.Hub.Driver_UpdateAsync(driver);
        
        // Uses the id returned by the hub rather than driver.Id.
        _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(id));

        return id;
    }

    public async Task<Guid> SaveAsync(Driver driver)
    {
        // An Id of null routes to AddAsync and a created event; any set Id routes to UpdateAsync
        // and an updated event.
        if (driver.Id == null)
        {
            return await AddAsync(driver);
        }
        else
        {
            return await UpdateAsync(driver);
        }
    }

    public async Task<bool> DeleteAsync(Driver driver)
    {
        var deleteResult = await _apiClient.Hub.Driver_DeleteAsync(driver);
        
        // Raised whatever deleteResult is; driver.Id must be set, since reading Value of a null Id
        // throws.
        _entityEventStore.Raise(new EntityDeletedEvent<Driver, Guid>(driver.Id!.Value));
        return deleteResult;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Driver> drivers)
    {
        var saveManyResult = await _apiClient.Hub.Driver_SaveManyAsync(drivers);
        
        // One hub call saves the whole list and one event reports its CreatedIds and UpdatedIds
        // with an empty third collection, so listeners get one event per batch, not one per
        // driver.
        _entityEventStore.Raise(new EntitiesChangedEvent<Driver, Guid>(saveManyResult.CreatedIds, saveManyResult.UpdatedIds, []));

        return saveManyResult;
    }

}
