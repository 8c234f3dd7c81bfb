using Shared.Common.Entities;

namespace Shared.Util;

/// <summary>
/// Include paths for loading a production batch, and the check that a batch holds everything a lot
/// made from it copies.
/// </summary>
public static class ProductionBatchUtil
{
    /// <summary>
    /// Includes to be used *when fetching* entity for production run operations.
    /// </summary>
    public static string[] Includes =>
    [
        nameof(ProductionBatch.Series),
        nameof(ProductionBatch.PackingCenterLocation),
        nameof(ProductionBatch.EggProductionSystem),
    ];

    /// <summary>
    /// True when the batch has the codes, dates, packing centre and production system that are
    /// copied onto the lots produced from it.
    /// </summary>
    public static bool IsComplete(ProductionBatch productionBatch)
    {
        return !string.IsNullOrWhiteSpace(productionBatch.BatchCode)
            && !string.IsNullOrWhiteSpace(productionBatch.TradeLotCode)
            && !string.IsNullOrWhiteSpace(productionBatch.EggProducerCode)
            && productionBatch.LayDate.HasValue
            && (productionBatch.PackingCenterLocationId.HasValue || productionBatch.PackingCenterLocation != null)
            && (productionBatch.EggProductionSystemId.HasValue || productionBatch.EggProductionSystem != null);
    }
}
