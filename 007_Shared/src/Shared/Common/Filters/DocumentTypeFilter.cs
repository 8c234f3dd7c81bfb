namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class DocumentTypeFilter : IEntityFilter
{
    public bool? IsActive { get; set; }
}
