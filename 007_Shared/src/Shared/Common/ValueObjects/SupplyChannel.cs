/*
 * Pairs a production run supply with a set of lanes and exposes the supply's production system and
 * lay date.
 */
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Shared.Common.ValueObjects;

public sealed record SupplyChannel
{
    public ProductionRunSupplyModel ProductionRunSupply { get; }

    public IReadOnlySet<int> Lanes { get; }

    public SupplyChannel(
        ProductionRunSupplyModel productionRunSupply,
        IReadOnlySet<int> tracks,
        IReadOnlySet<int> lanes)
    {
        ProductionRunSupply = productionRunSupply;
        Lanes = lanes;
    }

    public EggProductionSystem EggProductionSystem => ProductionRunSupply.EggProductionSystem;

    /// <summary>
    /// Throws InvalidOperationException when the supply has no lay date, so read it only for
    /// supplies that carry one.
    /// </summary>
    public DateTime LayDate => ProductionRunSupply.LayDate!.Value;
}
