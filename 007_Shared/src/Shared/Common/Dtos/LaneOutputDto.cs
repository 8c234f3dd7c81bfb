namespace Shared.Common.Dtos;

/// <summary>
/// One grader lane's output tied to a label lot. Every required property must be set when the
/// object is created.
/// </summary>
public class LaneOutputDto
{
    public required int Lane { get; set; }
    public required string PackingCenterCode { get; set; }
    public required string PackingCenterName { get; set; }
    public required string ProductName { get; set; }
    public required decimal Quantity { get; set; }

    /// <summary>
    /// The egg "LOT" is the server UUID representing a packaging label. It is used to
    /// associated graded lanes with a label/lot.
    /// </summary>
    public required string LotCode { get; set; }

    public required string TradeLotCode { get; set; }
    public required DateTime PackingDate { get; set; }
    public required DateTime BestBeforeDate { get; set; }
    public required string EggGrade { get; set; }
    public required string EggSize { get; set; }
    public required string EggSizeDescription { get; set; }

    public required string Gtin { get; set; }

    // These no longer exist
    public string GradingOperatorCode => string.Empty;
    public string PackingOperatorCode => string.Empty;
    public string OperatorCode => string.Empty;
    public string ProductionBatchDocumentCode => string.Empty;
}
