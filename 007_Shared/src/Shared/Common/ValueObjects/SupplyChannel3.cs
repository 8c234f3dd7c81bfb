/*
 * Positional record holding a production run supply with its track and lane sets.
 */
using System.Collections.Immutable;
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Shared.Common.ValueObjects;

public sealed record SupplyChannel3(
    ProductionRunSupplyModel ProductionRunSupply,
    IReadOnlySet<int> Tracks,
    IReadOnlySet<int> Lanes)
{
    public EggProductionSystem EggProductionSystem => ProductionRunSupply.EggProductionSystem;

    /// <summary>
    /// Throws InvalidOperationException when the supply's lay date is null.
    /// </summary>
    public DateTime LayDate => ProductionRunSupply.LayDate!.Value;
}
