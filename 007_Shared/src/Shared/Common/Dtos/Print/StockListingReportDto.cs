using System.Collections.Immutable;

namespace Shared.Common.Dtos.Print;

/// <summary>
/// Report DTO for stock listing report containing filters and data rows.
/// Sealed for performance and adheres to project guidelines.
/// </summary>
public sealed record StockListingReportDto
{
    public required StockListingFilterDto Filters { get; init; }

    /// <summary>
    /// Record equality compares Rows by reference, not by its contents.
    /// </summary>
    public required List<StockListingRowDto> Rows { get; init; }

    /// <summary>
    /// Returns a new instance on each call, so adding rows to one empty report never affects
    /// another.
    /// </summary>
    public static StockListingReportDto Empty() => new()
    {
        Filters = StockListingFilterDto.Empty(),
        Rows = new List<StockListingRowDto>()
    };
}
