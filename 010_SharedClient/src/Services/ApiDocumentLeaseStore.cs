/*
 * Wraps the API hub's document lease calls and announces lease changes on the entity event store.
 * Reads go straight to the hub and raise nothing. Acquire, renew, release and force-acquire call
 * the hub first and raise an event only after the hub reports success. A null lease or a false
 * result means the change did not happen, so no event is raised. Listeners on the event store
 * therefore only hear about leases the server has actually created, extended or removed.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentLeaseStore : IDocumentLeaseStore
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiDocumentLeaseStore(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }
    public async Task<List<DocumentLease>> GetActiveAsync()
    {
        return await _apiClient.Hub.DocumentLease_GetActiveAsync();
    }
    public async Task<DocumentLease> FindByDocumentIdAsync(Guid documentId)
    {
        return await _apiClient.Hub.DocumentLease_FindByDocumentIdAsync(documentId);
    }
    /// <summary>
    /// A null result means the hub did not grant the lease; null is returned to the caller and
    /// nothing is announced.
    /// </summary>
    public async Task<DocumentLease> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        var documentLease = await _apiClient.Hub.DocumentLease_AcquireAsync(documentId, terminalId, ttl);
        if (documentLease is not null)
        {
            await _entityEventStore.Raise(new DocumentLeaseCreatedEvent(documentLease));
        }
        return documentLease;
    }
    public async Task<DocumentLease> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
    {
        // The updated event carries the lease the hub returns, not the one passed in, so listeners
        // see the server's values after renewal.
        var renewedLease = await _apiClient.Hub.DocumentLease_RenewAsync(documentLease, ttl);
        if (renewedLease is not null)
        {
            await _entityEventStore.Raise(new DocumentLeaseUpdatedEvent(renewedLease));
        }
        return renewedLease;
    }

    public async Task<bool> ReleaseAsync(DocumentLease documentLease)
    {
        // The hub answers only with a bool, so the deleted event is built from the caller's own
        // lease object.
        var released = await _apiClient.Hub.DocumentLease_ReleaseAsync(documentLease);
        if (released)
        {
            await _entityEventStore.Raise(new DocumentLeaseDeletedEvent(documentLease!));
        }
        return released;
    }

    public async Task<DocumentLease?> ForceAcquireAsync(
        Guid documentId,
        Guid terminalId,
        TimeSpan ttl)
    {
        // A forced acquisition raises the same created event as AcquireAsync, so listeners cannot
        // tell the two apart by event type.
        var documentLease = await _apiClient.Hub.DocumentLease_ForceAcquireAsync(documentId, terminalId, ttl);
        
        if (documentLease is not null)
        {
            await _entityEventStore.Raise(new DocumentLeaseCreatedEvent(documentLease));
        }
        return documentLease;
    }

}
