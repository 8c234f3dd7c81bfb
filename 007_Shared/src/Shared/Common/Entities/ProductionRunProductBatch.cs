/*
 * Links a run product to a production batch with a quantity and a reported quantity, and holds the
 * boxes recorded for that pairing.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunProductBatch : BaseDbEntity
{
    public Guid? ProductionRunProductId { get; set; }

    public Guid? ProductionBatchId { get; set; }

    public decimal Quantity { get; set; }

    public decimal ReportedQuantity { get; set; }

    public List<ProductionRunBox>? ProductionRunBoxes { get; set; }
}
