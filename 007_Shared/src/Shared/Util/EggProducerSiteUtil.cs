using Shared.Common;
using Shared.Common.Models;

namespace Shared.Util;

/// <summary>
/// Include paths for loading egg producer site records.
/// </summary>
public static class EggProducerSiteUtil
{
    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(EggProducerSiteModel.EggProductionSystem),
    ];
}
