namespace Shared.Common.Dtos.Print;

/// <summary>
/// One stock level line of the stock listing report.
/// </summary>
public sealed record StockListingRowDto
{
    /// <summary>
    /// The three required ids must be set in every initializer. Packaging, lot and handling unit
    /// may be absent.
    /// </summary>
    public required Guid ProductId { get; init; }
    public Guid? ProductPackagingId { get; init; }
    public required Guid LocationId { get; init; }
    public Guid? LotId { get; init; }
    public Guid? HandlingUnitId { get; init; }
    public required Guid UomId { get; init; }
    public string? ProductReference { get; init; }
    public string? ProductName { get; init; }
    public string? UomName { get; init; }
    public string? UomAbbreviation { get; init; }
    public string? LocationName { get; init; }
    public string? LotCode { get; init; }
    public string? HandlingUnitIdentifier { get; init; }
    /// <summary>
    /// Quantity and Available are separate figures, both in the unit given by UomId.
    /// </summary>
    public decimal Quantity { get; init; }
    public decimal Available { get; init; }
}
