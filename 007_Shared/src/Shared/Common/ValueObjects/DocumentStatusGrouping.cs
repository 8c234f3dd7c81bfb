namespace Shared.Common.ValueObjects;

/// <summary>
/// Group of a document status, derived from its code (see DocumentStatus.Grouping).
/// </summary>
public enum DocumentStatusGrouping
{
    Open,
    Closed,
    Canceled
}
