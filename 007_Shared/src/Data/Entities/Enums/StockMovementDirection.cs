namespace Data.Entities.Enums;

/// <summary>
/// Physical sign of a stock movement. Entry is the same value as In; Output and Negative the same as Out.
/// </summary>
public enum StockMovementDirection
{
    In = 0,
    Out = 1,
    Entry = In,
    Output = Out,
    Negative = Out
}
