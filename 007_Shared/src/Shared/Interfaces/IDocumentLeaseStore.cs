/*
 * Manages document leases held by terminals: list the active ones, find one by document, acquire,
 * renew or force-acquire for a ttl, and release. Acquiring and renewing can yield null.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentLeaseStore
{
    Task<List<DocumentLease>> GetActiveAsync();
    Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId);
    Task<DocumentLease?> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
    Task<DocumentLease?> RenewAsync(DocumentLease documentLease, TimeSpan ttl);
    Task<bool> ReleaseAsync(DocumentLease documentLease);
    Task<DocumentLease?> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
}
