using Shared.Common.Entities;

namespace Shared.Common;

/// <summary>
/// A unit a product line can be counted in, with its factor to the product's base unit and where
/// it may be used.
/// </summary>
public class UomOption
{
    public UOM Uom { get; set; } = null!;
    public decimal ToBaseFactor { get; set; }
    public decimal UomFactor { get; set; }
    public bool UseInSales { get; set; }
    public bool UseInPurchase { get; set; }
    public bool AutoPack { get; set; }
    public bool IsDefaultSalesUom { get; set; }
    public bool IsDefaultPurchaseUom { get; set; }
}
