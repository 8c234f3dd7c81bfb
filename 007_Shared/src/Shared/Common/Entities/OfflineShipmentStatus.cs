using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Domain lookup table for offline shipment business statuses.
/// PK is deterministic, developer-controlled from <see cref="OfflineShipmentStatusCode"/>.
/// </summary>
public class OfflineShipmentStatus : BaseDbEntity
{
    /// <inheritdoc cref="OfflineShipmentStatusCode"/>
    public required OfflineShipmentStatusCode Code { get; init; }

    /// <summary>
    /// Human-readable display text.
    /// </summary>
    public required string Description { get; init; } = string.Empty;

    /// <summary>
    /// Marked as the initial status of a shipment.
    /// </summary>
    public required bool IsInitial { get; init; }

    /// <summary>
    /// Marked as the final status - no further transitions are allowed once reached.
    /// </summary>
    public required bool IsFinal { get; init; }

    /// <summary>
    /// Indicates whether shipments in this status can still be edited.
    /// </summary>
    public required bool AllowEdit { get; init; }

    /// <summary>
    /// Indicates whether shipments in this status can be canceled.
    /// </summary>
    public required bool CanBeCanceled { get; init; }

    /// <summary>
    /// Color associated with this status (e.g. hex code) used for UI representation.
    /// </summary>
    public required string Color { get; init; } = null!;
}
