/*
 * One product inside a handling unit, with its packaging, unit, lot and two quantities. The
 * handling unit's barcodes read only the first such entry.
 */
namespace Shared.Common.Dtos.Print;

public class HandlingUnitProductPrintDto
{
    public required ProductPrintDto Product { get; set; }
    public required ProductPackagingPrintDto ProductPackaging { get; set; }
    public required UomPrintDto Uom { get; set; }
    public required LotPrintDto Lot { get; set; }
    public required decimal Quantity { get; set; }
    public required decimal ContainedQuantity { get; set; }
}
