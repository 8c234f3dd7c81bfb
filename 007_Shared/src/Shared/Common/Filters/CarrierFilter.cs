namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class CarrierFilter : IEntityFilter
{
    public bool? IsActive { get; set; }
}
