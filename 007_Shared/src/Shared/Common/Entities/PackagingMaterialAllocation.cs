using Data.Entities.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Packaging material used or returned by a document, following a pack specification level;
/// like a document line allocation it moves stock between locations, lots and handling units.
/// </summary>
public class PackagingMaterialAllocation : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    /// <summary>
    /// UOMFactor and BaseQuantity are stored values. Nothing in this class derives one from the
    /// other.
    /// </summary>
    public decimal UOMFactor { get; set; }
    public decimal BaseQuantity { get; set; }
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// The conversion to the main unit is a single decimal, unlike the numerator and denominator
    /// pair on offline shipment lines.
    /// </summary>
    public decimal UOMToMainFactor { get; set; }
    /// <summary>
    /// Origin and destination come in pairs, for locations and for handling units, and any of them
    /// may be null.
    /// </summary>
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    /// <summary>
    /// LotId and OutputLotId both point at Lot. Lot and OutputLot are their navigations, and they
    /// can differ.
    /// </summary>
    public Guid? OutputLotId { get; set; }
    /// <summary>
    /// Nullable. When set, the value is stored by its enum name, so renaming a member breaks saved
    /// rows.
    /// </summary>
    public StockMovementType? StockMovementType { get; set; }
    public Guid? PackSpecId { get; set; }
    public Guid? PackSpecMaterialId { get; set; }
    /// <summary>
    /// Nullable copy of a level number, held beside PackSpecMaterialId.
    /// </summary>
    public int? LevelNumber { get; set; }

    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public Lot? Lot { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    public PackSpec? PackSpec { get; set; }
    public PackSpecMaterial? PackSpecMaterial { get; set; }
    public Lot? OutputLot { get; set; }
}
