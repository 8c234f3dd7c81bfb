using Shared.Common.Entities;
using Shared.Interfaces;

namespace Server.Cache;

/// <summary>
/// Document leases held in process memory, one per document. A lease past its ExpiresAt counts as
/// gone. Renew and release only act for the session that holds the lease.
/// </summary>
public class MemoryDocumentLeaseStore : IDocumentLeaseStore
{
    /// <summary>
    /// Keyed by DocumentId, which allows one lease per document.
    /// </summary>
    private readonly Dictionary<Guid, DocumentLease> _leases = [];
    /// <summary>
    /// Every member takes this lock, so reads, expiry and writes never interleave.
    /// </summary>
    private readonly object _lock = new();

    public Task<List<DocumentLease>> GetActiveAsync()
    {
        lock (_lock)
        {
            // Expiry is lazy: leases are purged only when the store is called.
            RemoveExpired();
            return Task.FromResult(_leases.Values.ToList());
        }
    }

    public Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId)
    {
        lock (_lock)
        {
            RemoveExpired();
            return Task.FromResult(_leases.GetValueOrDefault(documentId));
        }
    }

    /// <summary>
    /// The terminal that already holds the lease gets it extended; any other terminal gets null.
    /// </summary>
    public Task<DocumentLease?> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        lock (_lock)
        {
            RemoveExpired();
            // A lease held by the same terminal is extended and keeps its SessionId.
            if (_leases.TryGetValue(documentId, out var current))
            {
                if (current.TerminalId != terminalId)
                {
                    return Task.FromResult<DocumentLease?>(null);
                }
                return Task.FromResult<DocumentLease?>(Store(current, ttl));
            }
            return Task.FromResult<DocumentLease?>(Store(NewLease(documentId, terminalId, ttl), ttl));
        }
    }

    public Task<DocumentLease?> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
    {
        lock (_lock)
        {
            RemoveExpired();
            // Matching is by SessionId, not by terminal, so a lease replaced by force can't be
            // renewed with the old one.
            if (!_leases.TryGetValue(documentLease.DocumentId, out var current) || current.SessionId != documentLease.SessionId)
            {
                return Task.FromResult<DocumentLease?>(null);
            }
            return Task.FromResult<DocumentLease?>(Store(current, ttl));
        }
    }

    public Task<bool> ReleaseAsync(DocumentLease documentLease)
    {
        lock (_lock)
        {
            // No expiry purge here. An expired lease not yet removed can still be released by its
            // session, and the call returns true.
            if (!_leases.TryGetValue(documentLease.DocumentId, out var current) || current.SessionId != documentLease.SessionId)
            {
                return Task.FromResult(false);
            }
            return Task.FromResult(_leases.Remove(documentLease.DocumentId));
        }
    }

    public Task<DocumentLease?> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        lock (_lock)
        {
            // Replaces any current holder with a new session. The old session's renew and release
            // then fail.
            return Task.FromResult<DocumentLease?>(Store(NewLease(documentId, terminalId, ttl), ttl));
        }
    }

    private static DocumentLease NewLease(Guid documentId, Guid terminalId, TimeSpan ttl) => new()
    {
        Id = Guid.NewGuid(),
        DocumentId = documentId,
        SessionId = Guid.NewGuid().ToString(),
        TerminalId = terminalId,
        ExpiresAt = DateTimeOffset.UtcNow.Add(ttl),
        CreatedAt = DateTime.UtcNow,
        UpdatedAt = DateTime.UtcNow
    };

    /// <summary>
    /// Stores a copy of the lease that expires ttl from now; the lease keeps its session.
    /// </summary>
    private DocumentLease Store(DocumentLease lease, TimeSpan ttl)
    {
        // A fresh object each time; the passed-in lease is not modified.
        var stored = new DocumentLease
        {
            Id = lease.Id,
            DocumentId = lease.DocumentId,
            SessionId = lease.SessionId,
            TerminalId = lease.TerminalId,
            ExpiresAt = DateTimeOffset.UtcNow.Add(ttl),
            CreatedAt = lease.CreatedAt,
            UpdatedAt = DateTime.UtcNow
        };
        _leases[lease.DocumentId] = stored;
        return stored;
    }

    private void RemoveExpired()
    {
        var now = DateTimeOffset.UtcNow;
        // ToList copies the keys first because the dictionary can't be changed while it is being
        // enumerated. ExpiresAt equal to now counts as expired.
        foreach (var documentId in _leases.Where(l => l.Value.ExpiresAt <= now).Select(l => l.Key).ToList())
        {
            _leases.Remove(documentId);
        }
    }
}
