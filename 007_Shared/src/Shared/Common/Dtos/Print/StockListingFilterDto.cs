namespace Shared.Common.Dtos.Print;

/// <summary>
/// Grouping options the stock listing report was printed with.
/// </summary>
public sealed record StockListingFilterDto
{
    public bool GroupByLocation { get; init; }
    public bool GroupByLot { get; init; }
    public bool GroupByHandlingUnit { get; init; }

    public static StockListingFilterDto Empty() => new();
}
