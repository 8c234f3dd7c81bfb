/*
 * Client-side production batch service. Lookups and filtered lists go to the API client's hub, and
 * a single SaveAsync both persists a batch and raises a created or updated entity event on the
 * event store, which it awaits.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionBatchService : IProductionBatchService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductionBatchService(IApiClient apiClient,
           IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ProductionBatch?> FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductionBatch_FindByIdAsync(productionBatchId, includes);
    }

    public async Task<List<ProductionBatch>> GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductionBatch_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<Guid> SaveAsync(ProductionBatch productionBatch)
    {
        // Checked before the hub call so the event kind follows the batch as the caller passed it,
        // and no Id means created. For example, a new batch with Id null raises EntityCreatedEvent
        // with the Guid the hub assigns.
        bool isNew = !productionBatch.Id.HasValue;
        var result = await _apiClient.Hub.ProductionBatch_SaveAsync(productionBatch);

        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<ProductionBatch, Guid>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionBatch, Guid>(result));
        }
        return result;
    }
}
