namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class CustomerFilter : IEntityFilter
{
    public bool? IsActive { get; set; }

    /// <summary>
    /// True keeps only customers with customer orders still to ship.
    /// </summary>
    public bool? HasPendingOrders { get; set; }
}
