using Shared.Common;

namespace Shared.Util;

/// <summary>
/// Include paths for loading location records.
/// </summary>
public static class LocationUtil
{
    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations.
    /// </summary>
    public static string[] EditIncludes =>
    [
        "EggProducerSite",
    ];
}
