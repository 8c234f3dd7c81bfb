namespace Shared.Common.Dtos.Print;

/// <summary>
/// Factor must be set, but required does no range check, so zero is accepted.
/// </summary>
public class UomPrintDto
{
    public required string Name { get; set; }
    public required string Abbreviation { get; set; }
    public required decimal Factor { get; set; }
}
