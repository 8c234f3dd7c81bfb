/*
 * Customer identity and VAT number for the printed document header.
 */
namespace Shared.Common.Dtos.Print;

public class CustomerPrintDto
{
    public required string Code { get; set; }
    public required string Name { get; set; }
    public required string VatNumber { get; set; }
}
