using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

/// <summary>Lease exclusiva de um documento para uma sessão/terminal.</summary>
public sealed class DocumentLease : BaseEntity
{
    public required Guid DocumentId { get; init; }
    public required string SessionId { get; init; }
    public required Guid TerminalId { get; init; }
    /// <summary>
    /// DateTimeOffset keeps the offset, so comparing expiry across terminals in different time
    /// zones stays correct.
    /// </summary>
    public required DateTimeOffset ExpiresAt { get; init; }
}
