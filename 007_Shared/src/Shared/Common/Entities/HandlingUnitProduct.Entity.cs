namespace Shared.Common.Entities;

/// <summary>
/// Product contents of a handling unit: quantity in a unit and the same amount in the base unit.
/// </summary>
public class HandlingUnitProduct : BaseDbEntity
{
    public Guid? HandlingUnitId { get; set; }
    public Guid? ProductId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    /// <summary>
    /// BaseQuantity is Quantity * UOMFactor.
    /// </summary>
    public decimal UOMFactor { get; set; }
    public decimal BaseQuantity { get; set; }

    public HandlingUnit? HandlingUnit { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
