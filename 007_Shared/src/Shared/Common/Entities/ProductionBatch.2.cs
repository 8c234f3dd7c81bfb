/*
 * Records one production batch within a series and a production run, identified by a lot sequence
 * number, a batch code and a trade lot code. It also carries egg origin data, lay date and
 * best-before date. Three separate confirmation flags cover finished goods, byproducts and waste,
 * alongside IsAwaitingConfirmation.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionBatch : BaseDbEntity
{
    public Guid? SeriesId { get; set; }

    public Guid? ProductionRunId { get; set; }

    public DateTime ProductionDate { get; set; }

    /// <summary>
    /// LotSequenceNumber is a long, the same type as SequenceCounter.NextNumber.
    /// </summary>
    public long LotSequenceNumber { get; set; }

    public DateTime StartDateTime { get; set; }

    /// <summary>
    /// Only EndDateTime is nullable; StartDateTime reads as DateTime.MinValue when it was never
    /// set.
    /// </summary>
    public DateTime? EndDateTime { get; set; }

    public Guid? PackingCenterLocationId { get; set; }

    public Guid? EggProductionSystemId { get; set; }

    public string EggProducerCode { get; set; } = string.Empty;

    public DateTime? LayDate { get; set; }

    public DateTime? BestBeforeDate { get; set; }

    public string BatchCode { get; set; } = string.Empty;

    public string TradeLotCode { get; set; } = string.Empty;

    public bool FinishedGoodsConfirmed { get; set; }

    public bool ByproductsConfirmed { get; set; }

    public bool WasteConfirmed { get; set; }

    public bool IsAwaitingConfirmation { get; set; }

    public Series? Series { get; set; }

    public ProductionRun? ProductionRun { get; set; }

    public Location? PackingCenterLocation { get; set; }

    public EggProductionSystem? EggProductionSystem { get; set; }
}
