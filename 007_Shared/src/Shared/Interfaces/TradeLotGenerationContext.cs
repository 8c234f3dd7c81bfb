using Shared.Common.Entities;

namespace Shared.Interfaces;

/// <summary>
/// What a trade lot code algorithm works from: the production date and the egg producer site.
/// </summary>
public class TradeLotGenerationContext
{
    public DateTime ProductionDate { get; init; }
    public EggProducerSite EggProducerSite { get; init; } = null!;
}
