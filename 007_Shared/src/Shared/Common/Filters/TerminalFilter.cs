/*
 * Holds terminal criteria; the include and exclude lists for ids and for types can both be set,
 * and neither pair is checked against the other.
 */
namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class TerminalFilter : IEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public Guid? TerminalTypeId { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? ExcludedTerminalTypeIds { get; set; }
    public bool? IsActive { get; set; }
    public bool? IsMainProductionTerminal { get; set; }
}
