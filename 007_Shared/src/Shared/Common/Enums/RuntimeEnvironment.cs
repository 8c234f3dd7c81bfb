namespace Shared.Common.Enums;

/// <summary>
/// Represents the runtime environment in which the application is operating.
/// </summary>
public enum RuntimeEnvironment
{
    /// <summary>
    /// Development is zero, so an unset value means Development.
    /// </summary>
    Development = 0,
    Production = 1
}
