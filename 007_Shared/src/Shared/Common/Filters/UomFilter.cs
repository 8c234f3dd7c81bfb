using Data.Entities.Enums;

namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class UomFilter : IEntityFilter
{
    public bool? IsActive { get; set; }
    public UomType? UomType { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
}
