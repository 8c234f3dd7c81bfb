namespace Shared.Common.Entities;

/// <summary>
/// Where an amount of an offline shipment line was taken from: lot, best-before date and handling
/// unit as read on the terminal.
/// </summary>
public class OfflineShipmentLineAllocation : BaseDbEntity
{
    public Guid? OfflineShipmentLineId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public string LotCode { get; set; } = string.Empty;
    public string HandlingUnitIdentifier { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public OfflineShipmentLine? OfflineShipmentLine { get; set; }
}
