/*
 * Holds a quantity of one article tied to an offline shipment file, with a reference status and
 * creation and update times.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class OfflineShipmentLineAllocation
{
    public Guid Id { get; set; }

    public Guid OfflineShipmentFileId { get; set; }

    public Guid ArticleId { get; set; }

    public decimal Quantity { get; set; }

    /// <summary>
    /// A new allocation starts as Pending unless another status is assigned.
    /// </summary>
    public OfflineShipmentLineRefStatus RefStatus { get; set; } = OfflineShipmentLineRefStatus.Pending;

    public DateTime CreatedAt { get; set; }

    public DateTime UpdatedAt { get; set; }

    public OfflineShipmentFile OfflineShipmentFile { get; set; } = null!;
}
