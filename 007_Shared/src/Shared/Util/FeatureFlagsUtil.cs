namespace Shared.Util;

/// <summary>
/// Compile-time feature flags. Change a constant here to enable or disable a feature, then rebuild.
/// Each flag is a <see langword="const"/> so the compiler eliminates the disabled branches — there
/// is no runtime branch and unused code paths are stripped from the binary.
/// </summary>
public static class FeatureFlagsUtil
{
    /// <summary>
    /// Enables support for mixed HUs containing cracked and dirty eggs on separate trays.
    /// </summary>
    public const bool AllowMixedHus = false;
}
