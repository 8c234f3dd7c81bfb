namespace Shared.Common.Entities;

/// <summary>
/// A product packed by a pack specification: quantity per pack and total quantity per handling
/// unit, each in its own unit.
/// </summary>
public class PackSpecProduct : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public Guid? PackSpecId { get; set; }
    public Guid? ProductId { get; set; }
    public decimal Quantity { get; set; }
    public decimal TotalQuantity { get; set; }
    public Guid? QuantityUOMId { get; set; }
    public Guid? TotalQuantityUOMId { get; set; }

    public PackSpec? PackSpec { get; set; }
    public Product? Product { get; set; }
    public UOM? QuantityUOM { get; set; }
    public UOM? TotalQuantityUOM { get; set; }
}
