/*
 * Settable holder of product criteria: id lists to include or exclude, single grade and defect
 * ids, and many tri-state flags.
 */
namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class ProductFilter : IEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public bool? IsActive { get; set; }
    public Guid? EggGradeId { get; set; }
    public Guid? EggDefectId { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    /// <summary>
    /// Each Has or Can flag is a bool?, so false is a criterion of its own, distinct from null.
    /// </summary>
    public bool? HasBOM { get; set; }
    public bool? HasOperationalUOM { get; set; }
    public bool? HasProductPackaging { get; set; }
    public bool? HasGtin { get; set; }
    public bool? HasStock { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public bool? CanBePurchased { get; set; }
    public bool? CanBeSold { get; set; }
    public bool? HasDefect { get; set; }
}
