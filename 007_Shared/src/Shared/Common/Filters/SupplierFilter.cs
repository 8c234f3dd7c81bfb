namespace Shared.Common.Filters;

/// <summary>
/// Advanced filter for Supplier queries.
/// Supports filtering by supplies eggs, egg producer sites, product types, and pending requests.
/// </summary>
public record SupplierFilter : MasterDataFilter
{
    /// <summary>
    /// Each nullable criterion means no filtering on that field when null; a true or false value
    /// restricts results either way.
    /// </summary>
    public bool? IsActive { get; set; }

    /// <summary>
    /// Filter suppliers that supply eggs.
    /// </summary>
    public bool? SuppliesEggs { get; set; }

    /// <summary>
    /// Filter suppliers by product type IDs (multi-select).
    /// </summary>
    public List<Guid>? ProductTypeIds { get; set; }

    /// <summary>
    /// Filter suppliers that have egg producer sites.
    /// </summary>
    public bool? HasEggProducerSites { get; set; }

    /// <summary>
    /// Filter suppliers that have pending requests.
    /// </summary>
    public bool? HasPendingRequests { get; set; }
}
