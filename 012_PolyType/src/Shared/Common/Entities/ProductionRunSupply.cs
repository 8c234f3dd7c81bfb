/*
 * Holds one supply record for a production run: nullable Guid ids sit beside matching nullable
 * reference properties, and a list holds its batches.
 */
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Shared.Common.Entities;

/// <summary>
/// Represents an egg being supplied to a production run
/// </summary>
[ExcludeFromCodeCoverage]
public class ProductionRunSupply : BaseDbEntity
{
    /// <summary>
    /// Nullable - correlates to the generated production run.
    /// </summary>
    public Guid? ProductionRunId { get; set; }
    /// <summary>
    /// Unlike most ids here, this is a non-nullable int, so an unset value reads as 0.
    /// </summary>
    public int MobaId { get; set; }
    public DateTime? LayDate { get; set; }
    public InfeedTypeCode? InfeedTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? PavillionId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? LotId { get; set; }
    public bool IsNext { get; set; }
    public int SortOrder { get; set; }
    public Guid? EggProducerSiteId { get; set; }
	/// <summary>
	/// The null! initializer only silences the nullable warning; the string stays null until
	/// assigned.
	/// </summary>
	public string EggProducerCode { get; set; } = null!;
    public decimal Quantity { get; set; }
    public string TracksStr { get; set; } = null!;
    public Guid? ProductionRunSupplyStatusId { get; set; }


    /// <summary>
    /// Each reference below pairs by name with an id above; PavillionId matches the Location-typed
    /// Pavillion.
    /// </summary>
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Location? Pavillion { get; set; }
    public Supplier? Supplier { get; set; }
    public Lot? Lot { get; set; }
    public EggProducerSite? EggProducerSite { get; set; }
    public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get; set; }
    /// <summary>
    /// Starts as an empty list, though the type still lets null be assigned later.
    /// </summary>
    public List<ProductionRunSupplyBatch>? ProductionRunSupplyBatches { get; set; } = [];
}
