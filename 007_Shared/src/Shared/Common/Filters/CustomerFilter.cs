namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class CustomerFilter : IEntityFilter
{
    public bool? IsActive { get; set; }
}
