namespace Shared.Common.Entities;

/// <summary>
/// One line of an offline shipment; it may point at the order line it ships.
/// </summary>
public class OfflineShipmentLine : BaseDbEntity
{
    public Guid? OfflineShipmentId { get; set; }
    public int LineNumber { get; set; }
    public Guid? OriginDocumentId { get; set; }
    public Guid? OriginDocumentLineId { get; set; }
    public Guid? ProductId { get; set; }
    public string Description { get; set; } = string.Empty;
    public decimal OrderedQuantity { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public Guid? MainUOMId { get; set; }
    /// <summary>
    /// Quantity * UOMToMainNumerator / UOMToMainDenominator, as for document lines.
    /// </summary>
    public decimal MainUOMQuantity { get; set; }
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }

    public OfflineShipment? OfflineShipment { get; set; }
    public Document? OriginDocument { get; set; }
    public DocumentLine? OriginDocumentLine { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public List<OfflineShipmentLineAllocation>? OfflineShipmentLineAllocations { get; set; }
}
