/*
 * Links a run supply to a production batch, with a confirmation flag and the dirty and cracked
 * quantities counted for that batch.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunSupplyBatch : BaseDbEntity
{
    public Guid? ProductionRunSupplyId { get; set; }

    public Guid? ProductionBatchId { get; set; }

    public bool IsConfirmed { get; set; }

    public decimal DirtyQuantity { get; set; }

    public decimal CrackedQuantity { get; set; }
}
