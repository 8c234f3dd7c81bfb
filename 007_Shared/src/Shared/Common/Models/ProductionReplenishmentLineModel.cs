/*
 * Wraps an optional stock level for a parent replenishment entry, falling back to a fixed name,
 * zero quantity and no unit when absent.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public class ProductionReplenishmentLineModel
{
    public required ProductionReplenishmentModel Parent { get; set; }
    public StockLevel? StockLevel { get; set; }

    public string Name => StockLevel?.Name ?? "Sem stock Disponível";
    public decimal Quantity => StockLevel?.Quantity ?? 0m;
    public UOM? Uom => StockLevel?.UOM;
}
