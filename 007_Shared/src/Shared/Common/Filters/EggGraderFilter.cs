namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class EggGraderFilter : IEntityFilter
{
    public List<Guid>? EggGraderTypeIds { get; set; }
    public List<Guid>? PackingCenterLocationIds { get; set; }
}
