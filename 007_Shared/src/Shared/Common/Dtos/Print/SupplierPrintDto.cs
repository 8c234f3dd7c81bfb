namespace Shared.Common.Dtos.Print;

/// <summary>
/// Plain strings for printing. Every member is required, so each must be set when the object is
/// created.
/// </summary>
public class SupplierPrintDto
{
    public required string Code { get; set; }
    public required string Name { get; set; }
    public required string VatNumber { get; set; }
}
