namespace Shared.Common.Dtos.Print;

/// <summary>
/// Both values are required and must be given in the object initializer.
/// </summary>
public class VehiclePrintDto
{
    public required string Model { get; set; }
    public required string LicensePlate { get; set; }
}
