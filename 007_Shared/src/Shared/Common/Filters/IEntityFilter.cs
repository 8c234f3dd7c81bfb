namespace Shared.Common.Filters;

/// <summary>
/// Marks a type as a filter that a repository can apply to its entity query.
/// </summary>
public interface IEntityFilter;
