/*
 * Records a product planned in a production run, tied to a production order document, a BOM, and
 * the current and next packaging. It holds planned, reported and actual quantities. Lanes and
 * zones are kept as raw strings. StateSortOrder turns the linked ProductionState into a number for
 * ordering.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunProduct : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }

    public int MobaId { get; set; }

    public Guid? ProductionOrderDocumentId { get; set; }

    public DateTime? StartDate { get; set; }

    public Guid? ProductId { get; set; }

    public Guid? BOMId { get; set; }

    public Guid? ProductPackagingId { get; set; }

    public Guid? NextProductPackagingId { get; set; }

    public decimal PlannedQuantity { get; set; }

    public decimal ReportedQuantity { get; set; }

    public decimal Quantity { get; set; }

    public DateTime? BestBeforeDate { get; set; }

    public Guid? ProductionStateId { get; set; }

    public string LanesStr { get; set; } = string.Empty;

    public string ZonesStr { get; set; } = string.Empty;

    public Document? ProductionOrderDocument { get; set; }

    public Product? Product { get; set; }

    public BOM? BOM { get; set; }

    public ProductPackaging? ProductPackaging { get; set; }

    public ProductPackaging? NextProductPackaging { get; set; }

    public ProductionState? ProductionState { get; set; }

    public ProductionRun? ProductionRun { get; set; }

    public List<ProductionRunProductBatch>? ProductionRunProductBatches { get; set; }

    /// <summary>
    /// Computed from the loaded ProductionState and not stored; when the state is not loaded or its
    /// code is unknown, the value is 0.
    /// </summary>
    [NotMapped()]
    public int StateSortOrder
    {
        get
        {
            // These codes match ProductionState's constants exactly, case included; an ascending
            // sort puts draft (1) before inProgress (4) and confirmed (8), with unknown codes (0)
            // first.
            return ProductionState?.Code switch
            {
                "confirmed" => 8,
                "finished" => 7,
                "stopped" => 6,
                "paused" => 5,
                "inProgress" => 4,
                "pending" => 3,
                "ready" => 2,
                "draft" => 1,
                _ => 0
            };
        }
    }
}
