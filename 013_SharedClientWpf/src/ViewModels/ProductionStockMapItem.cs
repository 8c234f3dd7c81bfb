using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// View-model item describing available stock by location, egg type, product and lot.
/// </summary>
public class ProductionStockMapItem
{
    public required EggProducerTypeCode EggProducerTypeCode { get; init; }

    public required Location Location { get; init; }
    public required Supplier Supplier { get; init; }
    public required Product Product { get; init; }
    public required Lot Lot { get; init; }
    public required DateTime? LayDate { get; init; }

    public required decimal Quantity { get; init; }
    public required UOM UOM { get; init; }

    /// <summary>
    /// The display name prefers the location's name, then the supplier's, and falls back to an
    /// empty string when both are null.
    /// </summary>
    public string SupplierName => Location?.Name ?? Supplier?.Name ?? string.Empty;
}
