/*
 * Printable handling unit whose barcode strings are built from its first product entry, that
 * entry's lot and the unit's own identifier.
 */
namespace Shared.Common.Dtos.Print;

public class HandlingUnitPrintDto
{
    public required string SeriesCode { get; set; }
    public required string HandlingUnitIdentifier { get; set; }
    public required List<HandlingUnitProductPrintDto> HandlingUnitProducts { get; set; }
    public required DocumentHeaderPrintDto OriginDocument { get; set; }

    // Helper property
    public HandlingUnitProductPrintDto? HandlingUnitProduct
        => HandlingUnitProducts?.FirstOrDefault();

    // Gs1Barcode 
    public string Gs1Barcode1
        => $"(02){HandlingUnitProduct?.ProductPackaging?.Gtin}(37){HandlingUnitProduct?.Quantity:0}(15){HandlingUnitProduct?.Lot.BestBeforeDate:yyMMdd}";

    /// <summary>
    /// With an empty or null product list the lookup yields null, and the result is just (10).
    /// </summary>
    public string Gs1Barcode2
        => "(10)" + HandlingUnitProduct?.Lot.TradeLotCode;

    /// <summary>
    /// GS1 (00) carries the handling unit identifier unchanged.
    /// </summary>
    public string Gs1Barcode3
        => "(00)" + HandlingUnitIdentifier;
}
