using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.ValueObjects;

public class StockLevel
{
    public required Product Product { get; set; }
    public required ProductPackaging? ProductPackaging { get; set; }
    public required Location Location { get; set; }
    public required HandlingUnit? HandlingUnit { get; set; }
    public required Lot? Lot { get; set; }
    public required UOM UOM { get; set; }
    public required decimal Quantity { get; set; } //can be negative
    public required decimal Available { get; set; }
    public required DateTime? LastEnteredAt { get; set; }

    /// <summary>
    /// Display label joining location name, lot code and handling unit identifier with " - ", e.g.
    /// "A1 - L23 - HU9". Missing lot or handling unit is left out; a null location gives an empty
    /// first part.
    /// </summary>
    public string Name
    {
        get
        {
            var parts = new List<string> { Location?.Name ?? string.Empty };
            if (Lot != null)
            {
                parts.Add(Lot.Code);
            }
            if (HandlingUnit != null)
            {
                parts.Add(HandlingUnit.HandlingUnitIdentifier);
            }
            return string.Join(" - ", parts);
        }
    }
}

public class StockLevelReference
{
    public required Guid ProductId { get; set; }
    public required Guid? ProductPackagingId { get; set; }
    public required Guid LocationId { get; set; }
    public required Guid? HandlingUnitId { get; set; }
    public required Guid? LotId { get; set; }
    public required Guid UOMId { get; set; }
    public required Guid BaseUOMId { get; set; }

    /// <summary>
    /// Assumes product, location and UOM ids are set; the null-forgiving Value throws
    /// InvalidOperationException on an unsaved entity. BaseUOMId is the product's own unit, so it
    /// differs from UOMId when the stock level is shown in the operational unit.
    /// </summary>
    public static StockLevelReference FromStockLevel(StockLevel stockLevel) => new()
    {
        ProductId = stockLevel.Product.Id!.Value,
        ProductPackagingId = stockLevel!.ProductPackaging?.Id,
        LocationId = stockLevel.Location.Id!.Value,
        HandlingUnitId = stockLevel.HandlingUnit?.Id,
        LotId = stockLevel.Lot?.Id,
        UOMId = stockLevel.UOM.Id!.Value,
        BaseUOMId = stockLevel.Product.UOMId!.Value,
    };
}
