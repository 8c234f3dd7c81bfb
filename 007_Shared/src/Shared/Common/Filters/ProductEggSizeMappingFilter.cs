namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class ProductEggSizeMappingFilter : IEntityFilter
{
    public Guid? ProductId { get; set; }
    public Guid? EggSizeId { get; set; }
}
