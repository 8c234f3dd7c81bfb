namespace Data.Entities.Enums;

/// <summary>
/// State of a stock record: available, consumed by packaging, or blocked.
/// </summary>
public enum StockStatus
{
    Available = 0,
    UsedInPackaging = 1,
    Blocked = 2
}
