namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class ProductHandlingUnitTypeMappingFilter : IEntityFilter
{
    public Guid? ProductId { get; set; }
    public Guid? HandlingUnitTypeId { get; set; }
}
