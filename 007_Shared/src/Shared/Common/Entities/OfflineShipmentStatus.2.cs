/*
 * Database entity for one offline shipment status, holding its enum code, description and color
 * string, plus flags for whether the status is initial or final and whether it can be edited or
 * canceled.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class OfflineShipmentStatus : BaseDbEntity, IEntity<OfflineShipmentStatus>
{
    /// <summary>
    /// Every property is a required member, so each object initializer must set all seven.
    /// </summary>
    public required OfflineShipmentStatusCode Code { get; set; }

    public required string Description { get; set; }

    public required bool IsInitial { get; set; }

    public required bool IsFinal { get; set; }

    public required bool AllowEdit { get; set; }

    public required bool CanBeCanceled { get; set; }

    public required string Color { get; set; }
}
