/*
 * Lot data for printing. Both dates are required but nullable, and a null best-before date prints
 * as empty in barcodes.
 */
namespace Shared.Common.Dtos.Print;

public class LotPrintDto
{
    public required string Code { get; set; }
    public required string EggProducerCode { get; set; }
    public required string TradeLotCode { get; set; }
    public required DateTime? LayDate { get; set; }

    public required DateTime? BestBeforeDate { get; set; }
}
