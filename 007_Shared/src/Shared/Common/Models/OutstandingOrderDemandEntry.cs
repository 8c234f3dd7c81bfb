using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// All members are required and init-only, so an entry is fixed once created.
/// </summary>
public class OutstandingOrderDemandEntry
{
    public required DateTime PromisedDeliveryDate { get; init; }
    public required Customer Customer { get; init; }
    public required Product Product { get; init; }

    /// <summary>
    /// Gets or initializes the unit of measure for the transaction or package.
    /// </summary>
    /// <remarks>Returns Selling uom</remarks>
    public required UOM Uom { get; init; }

    public required decimal TotalQuantity { get; init; }
}
