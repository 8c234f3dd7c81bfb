/*
 * Records a production run on an egg grader at a packing center, moving from an origin location to
 * a destination location, with a status and child lists of products, supplies and batches. Unlike
 * ProductionBatch, both StartDateTime and EndDateTime are non-nullable, so an unset end reads as
 * DateTime.MinValue.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRun : BaseDbEntity
{
    public DateTime Date { get; set; }

    public DateTime StartDateTime { get; set; }

    public DateTime EndDateTime { get; set; }

    public Guid? EggGraderId { get; set; }

    public Guid? PackingCenterLocationId { get; set; }

    public Guid? OriginLocationId { get; set; }

    public Guid? DestinationLocationId { get; set; }

    public Guid? ProductionRunStatusId { get; set; }

    public EggGrader? EggGrader { get; set; }

    public Location? PackingCenterLocation { get; set; }

    public Location? OriginLocation { get; set; }

    public Location? DestinationLocation { get; set; }

    public ProductionRunStatus? ProductionRunStatus { get; set; }

    public List<ProductionRunProduct>? ProductionRunProducts { get; set; }

    public List<ProductionRunSupply>? ProductionRunSupplies { get; set; }

    public List<ProductionBatch>? ProductionBatches { get; set; }
}
