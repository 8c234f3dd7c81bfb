namespace Backoffice.UI.Enums;

/// <summary>
/// Direction in which to trace.
/// </summary>
public enum TraceDirection
{
    /// <summary>
    /// Explicit values keep stored or bound numbers stable when members are added.
    /// </summary>
    Backward = 0,
    Forward = 1,
}
