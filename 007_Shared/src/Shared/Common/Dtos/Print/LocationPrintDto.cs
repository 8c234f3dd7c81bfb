/*
 * Named location with its address, used for origin and destination.
 */
namespace Shared.Common.Dtos.Print;

public class LocationPrintDto
{
    public required string Name { get; set; }
    public required AddressPrintDto Address { get; set; }
}
