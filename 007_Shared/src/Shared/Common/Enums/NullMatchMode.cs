namespace Shared.Common.Enums;

/// <summary>
/// How null values are matched by a SetFilter: Any leaves them unfiltered, Include lets them match
/// alongside the included values.
/// </summary>
public enum NullMatchMode
{
    Any,
    Include
}
