/*
 * Groups production batches by lay date and egg producer code.
 */
namespace Shared.Common.ValueObjects;

public sealed record ProductionBatchGrouping(
    DateTime LayDate,
    string EggProducerCode)
{
    public DateTime BestBeforeDate => LayDate.AddDays(28);
    /// <summary>
    /// Parses the first character only: "3ABC" gives 3. An empty or non-digit code throws.
    /// </summary>
    public int EggProductionSystemCode => int.Parse(EggProducerCode[..1]);
}
