/*
 * Records one labeled box against a ProductionRunProductBatch, with its GTIN and box code.
 * LabeledAt and ConfirmedAt stay null until they are set, and the box also carries IsManual and
 * IsSimulated flags.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunBox : BaseDbEntity
{
    public Guid? ProductionRunProductBatchId { get; set; }

    public string Gtin { get; set; } = string.Empty;

    public string BoxCode { get; set; } = string.Empty;

    public DateTime? LabeledAt { get; set; }

    public DateTime? ConfirmedAt { get; set; }

    public bool IsManual { get; set; }

    public bool IsSimulated { get; set; }
}
