/*
 * One printable document line: product, unit, quantity and the handling units that belong to that
 * line.
 */
namespace Shared.Common.Dtos.Print;

public class DocumentLinePrintDto
{
    public required string Description { get; set; }
    public required ProductPrintDto Product { get; set; }
    public required UomPrintDto Uom { get; set; }
    public required decimal Quantity { get; set; }
    public required List<HandlingUnitPrintDto> HandlingUnits { get; set; }
}
