namespace Shared.Common.Dtos.Print;

/// <summary>
/// Report metadata DTO that does NOT extend the generic report base.
/// Sealed for performance and adheres to project guidelines.
/// </summary>
public sealed record ReportMetadataDto
{
    public required string ReportTitle { get; init; }

    public required DateTimeOffset GeneratedAt { get; init; }

    public required string GeneratedBy { get; init; }

    public string? CompanyName { get; init; }

    public string? SiteName { get; init; }

    public string? TimeZone { get; init; }

    /// <summary>
    /// DateTime.Now becomes a DateTimeOffset with the local offset. CompanyName, SiteName and
    /// TimeZone stay null.
    /// </summary>
    public static ReportMetadataDto Empty() => new()
    {
        ReportTitle = "Stock Listing Report",
        GeneratedAt = DateTime.Now,
        GeneratedBy = "System"
    };
}
