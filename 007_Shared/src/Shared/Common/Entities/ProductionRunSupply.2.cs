/*
 * Describes one egg supply fed into a production run: lay date, infeed type, producer code and
 * site, production system, pavillion, supplier and lot, plus a quantity and a status. IsNext and
 * SortOrder place it among the run's supplies. Tracks are kept as a raw string. Child batch rows
 * record per-batch confirmation.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunSupply : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }

    public int MobaId { get; set; }

    public DateTime? LayDate { get; set; }

    public InfeedTypeCode? InfeedTypeCode { get; set; }

    public string EggProducerCode { get; set; } = string.Empty;

    public Guid? EggProductionSystemId { get; set; }

    public Guid? PavillionId { get; set; }

    public Guid? SupplierId { get; set; }

    public Guid? LotId { get; set; }

    /// <summary>
    /// IsNext and SortOrder are independent stored values; nothing here ensures that only one
    /// supply is marked next.
    /// </summary>
    public bool IsNext { get; set; }

    public int SortOrder { get; set; }

    public Guid? EggProducerSiteId { get; set; }

    public decimal Quantity { get; set; }

    public Guid? ProductionRunSupplyStatusId { get; set; }

    public string TracksStr { get; set; } = string.Empty;

    public EggProductionSystem? EggProductionSystem { get; set; }

    public Location? Pavillion { get; set; }

    public Supplier? Supplier { get; set; }

    public Lot? Lot { get; set; }

    public EggProducerSite? EggProducerSite { get; set; }

    public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get; set; }

    public List<ProductionRunSupplyBatch>? ProductionRunSupplyBatches { get; set; }
}
