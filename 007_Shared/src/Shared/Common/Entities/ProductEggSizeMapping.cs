namespace Shared.Common.Entities;

/// <summary>
/// Links a product to an egg size it is graded into.
/// </summary>
public class ProductEggSizeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? EggSizeId { get; set; }

    public EggSize? EggSize { get; set; }
}
