/*
 * Reads egg grader products through the API client's hub and writes through it, raising an entity
 * event on the event store after each write. SaveAsync records whether the product had no Id
 * before the hub call, because the hub returns an id in both cases, and uses that to choose a
 * created or an updated event. Deletion and batch saving act on Product entities through the
 * Product hub methods and raise Product events.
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

using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;

public class ApiEggGraderProductService : IEggGraderProductService
{

    // safes
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderProductService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProduct>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProduct_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderProduct>?> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProduct_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    /* METHODS THAT CHANGE STATE */
    public async Task<Guid> SaveAsync(EggGraderProduct eggGraderProduct)
    {
        // Read before the call, so the choice of event rests on the Id as passed in, not on
        // anything the hub returns.
        var isNew = eggGraderProduct.Id == null;

        var id = await _apiClient.Hub.EggGraderProduct_SaveAsync(eggGraderProduct);

        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(id));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(id));
        
        return id;
    }

    public async Task<bool> DeleteAsync(Product product)
    {
        var deleteResult = await _apiClient.Hub.Product_DeleteAsync(product);
        
        // Unlike the other writes, the deleted event is raised only when the hub reports true;
        // product.Id must still be set, since its Value is read.
        if (deleteResult)
            await _entityEventStore.Raise(new EntityDeletedEvent<Product, Guid>(product.Id!.Value));
        return deleteResult;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Product> products)
    {
        var saveManyResult = await _apiClient.Hub.Product_SaveManyAsync(products);
        
        // The batch is reported in one event with the created and updated ids and an empty third
        // collection.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(saveManyResult.CreatedIds, saveManyResult.UpdatedIds, []));

        return saveManyResult;
    }
}
