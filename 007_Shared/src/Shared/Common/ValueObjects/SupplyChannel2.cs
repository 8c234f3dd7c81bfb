/*
 * Links a production run supply to a set of egg grader zones and derives its lanes from those
 * zones.
 */
using System.Collections.Immutable;
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Shared.Common.ValueObjects;

public sealed record SupplyChannel2
{
    public ProductionRunSupplyModel ProductionRunSupply { get; }

    public IReadOnlySet<EggGraderZone> Zones { get; }

    public SupplyChannel2(
        ProductionRunSupplyModel productionRunSupply,
        IReadOnlySet<EggGraderZone> zones)
    {
        ProductionRunSupply = productionRunSupply;
        Zones = zones;
    }

    public EggProductionSystem EggProductionSystem => ProductionRunSupply.EggProductionSystem;

    public DateTime LayDate => ProductionRunSupply.LayDate!.Value;

    /// <summary>
    /// Rebuilt on every access as the union of all zones' lanes: zones with lanes {1,2} and {2,3}
    /// give {1,2,3}. Because it is computed, it takes no part in record equality.
    /// </summary>
    public IReadOnlySet<int> Lanes => Zones.SelectMany(z => z.Lanes).ToHashSet();
}
