/*
 * Driver name printed in the transport section of a document.
 */
namespace Shared.Common.Dtos.Print;

public class DriverPrintDto
{
    public required string Name { get; set; }
}
