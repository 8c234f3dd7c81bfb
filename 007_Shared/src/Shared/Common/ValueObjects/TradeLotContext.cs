/*
 * Init-only inputs for a trade lot: a production date and an optional egg producer code.
 */
using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

public sealed class TradeLotContext
{
    public DateTime ProductionDate { get; init; }
    public string? EggProducerCode { get; init; }
}
