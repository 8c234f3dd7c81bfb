/*
 * Describes a lot record: optional links to related records by id, optional egg producer and date
 * data, and a requirement level for five of those values. Computed flags report whether each value
 * is present and whether it is required, so callers can compare the two. PolyType's GenerateShape
 * attribute produces a type shape for the class.
 */
using PolyType;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class Lot : BaseDbEntity
{
    /// <summary>
    /// Holds null until assigned, despite the non-nullable type.
    /// </summary>
    public string Code { get; set; } = null!;
    /// <summary>
    /// Each nullable id pairs with the navigation property of the same name further down.
    /// </summary>
    public Guid? LotTypeId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? TradeLotId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }

    public string? EggProducerCode { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string SupplierLotCode { get; set; } = string.Empty;
    public long? SequenceNumber { get; set; }
    /// <summary>
    /// When left unset, each requirement holds the enum's default zero value.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    /// <summary>
    /// Each starts null; the nullable type shows null remains a valid value.
    /// </summary>
    public EggProductionSystem? EggProductionSystem { get; set; } = null!;
    public LotType? LotType { get; set; } = null!;
    public ProductionBatch? ProductionBatch { get; set; } = null!;
    public Product? Product { get; set; } = null!;
    public Supplier? Supplier { get; set; } = null!;
    public Series? Series { get; set; } = null!;
    public TradeLot? TradeLot { get; set; } = null!;
    public Location? PackingCenterLocation { get; set; } = null!;

    public bool HasEggProductionSystem => EggProductionSystemId != null;
    /// <summary>
    /// Whitespace-only text counts as absent, so "  " gives false.
    /// </summary>
    public bool HasEggProducerCode => !String.IsNullOrWhiteSpace(EggProducerCode);
    public bool HasLayDate => LayDate != null;
    public bool HasProductionDate => ProductionDate != null;
    public bool HasBestBeforeDate => BestBeforeDate != null;

    /// <summary>
    /// Only Required gives true; every other requirement value gives false.
    /// </summary>
    public bool IsEggProductionSystemRequired => EggProductionSystemRequirement == PropertyRequirement.Required;
    public bool IsEggProducerCodeRequired => EggProducerCodeRequirement == PropertyRequirement.Required;
    public bool IsLayDateRequired => LayDateRequirement == PropertyRequirement.Required;
    public bool IsProductionDateRequired => ProductionDateRequirement == PropertyRequirement.Required;
    public bool IsBestBeforeDateRequired => BestBeforeDateRequirement == PropertyRequirement.Required;
}
