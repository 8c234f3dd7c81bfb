/*
 * Flat stock-level row keyed by ids, with optional related objects and quantities; unlike
 * StockLevel, every related entity may be null while the ids stay required.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.ValueObjects;

public class StockLevelProjection
{
    /// <summary>
    /// The ids must be set in the object initializer even though the matching objects below are
    /// optional.
    /// </summary>
    public required Guid ProductId { get; set; }
    public required Guid? ProductPackagingId { get; set; }
    public required Guid LocationId { get; set; }
    public required Guid? HandlingUnitId { get; set; }
    public required Guid? LotId { get; set; }
    public required Guid UOMId { get; set; }
    public DateTime? LastEnteredAt { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Location? Location { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public Lot? Lot { get; set; }
    public UOM? UOM { get; set; }
    public required decimal Quantity { get; set; } //can be negative
    /// <summary>
    /// Available is set separately from Quantity and is not derived from it in this type.
    /// </summary>
    public required decimal Available { get; set; }
}
