/*
 * Holds every field printed on an egg packaging label. From those fields it derives two GS1
 * human-readable strings and a delimited QR payload, and all three are rebuilt on each read.
 */
namespace Shared.Common.Dtos;

public class PackagingLabelDto
{
    public required string ProductName { get; set; }
    public required string PackingCenterCode { get; set; }
    public required string PackingCenterName { get; set; }
    public required string LotCode { get; set; }
    public required string TradeLotCode { get; set; }
    public required DateTime PackingDate { get; set; }
    public required DateTime BestBeforeDate { get; set; }
    public required string EggGradeCode { get; set; }
    public required string SizesCode { get; set; }
    public required string SizesDescription { get; set; }
    public required decimal Quantity { get; set; }

    public required string Gtin { get; set; }

    public required string BoxCode { get; set; }

    public required string GradingOperatorCode { get; set; }
    public required string PackingOperatorCode { get; set; }
    public required string OperatorCode { get; set; }
    public required string ProductionBatchDocumentCode { get; set; }

    /// <summary>
    /// GS1 element strings are (01) GTIN, (15) best-before date as yyMMdd and (30) count. The 0
    /// format rounds the decimal, so a Quantity of 29.6 prints as 30.
    /// </summary>
    public string Gs1Barcode1
        => $"(01){Gtin}(15){BestBeforeDate:yyMMdd}(30){Quantity:0}";

    public string Gs1Barcode2
        => "(10)" + TradeLotCode;

    /// <summary>
    /// The fields are joined by '!' after a fixed 001 prefix and closed by '*'. The '!!' leaves one
    /// empty field before BoxCode, and dates use dd-MM-yyyy here.
    /// </summary>
    public string QRCode =>
        $"001{Gtin}!{LotCode}!{BestBeforeDate:dd-MM-yyyy}!{Quantity:0}!{GradingOperatorCode}!{PackingOperatorCode}!{ProductionBatchDocumentCode}!{OperatorCode}!!{BoxCode}!{ProductName}*";
}
