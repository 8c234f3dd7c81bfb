namespace Data.Entities.Enums;

/// <summary>
/// Reason of a stock movement; stored by name for packaging material allocations.
/// </summary>
public enum StockMovementType
{
    Receipt = 0,
    Issue = 1,
    Transfer = 2,
    Adjustment = 3,
    UsePackaging = 4,
    ReturnPackaging = 5,
    Scrap = 6,
    QualityHold = 7,
    QualityRelease = 8
}
