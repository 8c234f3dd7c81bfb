using PolyType;
using Shared.Common.Interfaces;

namespace Shared.Common.Entities;

/// <summary>
/// Allocates document line quantities to specific physical inventory.
///
/// DocumentLineAllocation table - indicates where the document line's quantity is drawn from,
/// if the document is an issuance. These allocation records update inventory balances.
///
/// Based on 03_INVENTORY_MODELING.md Section: Document Line Allocation
///
/// Critical Rule: Confirmation (posting) creates allocations. Reversal removes them.
/// This ensures full traceability from document to physical inventory.
///
/// Poultry Industry Context:
/// - 2,000 birds delivered from specific cooler location
/// - Trace back to Grower A's coop C-12
/// - Complete traceability for food safety and quality control
///
/// Allocation Types:
/// - Origin allocation: Decrements inventory at origin location
/// - Destination allocation: Increments inventory at destination location (if receipt)
/// - Bidirectional document: Both origin and destination allocations
/// </summary>
[GenerateShape(IncludeMethods = MethodShapeFlags.PublicInstance)]
public partial class DocumentLineAllocation : BaseDbEntity, IAllocationEntity
{
    #region Foreign Keys

    /// <summary>
    /// Document being allocated from/to.
    /// CRITICAL: This is the key relationship - allocations MUST always have a DocumentId.
    /// Created atomically as part of document line allocation workflow.
    /// Document.DocumentLineAllocations collection relies on this relationship.
    /// </summary>
    public Guid? DocumentId { get; set; }

    /// <summary>
    /// Document line being allocated.
    /// FK to documentlines.Id
    /// </summary>
    public Guid? DocumentLineId { get; set; }

    /// <summary>
    /// Optional production batch for allocation linkage.
    /// Links allocation to production batch (bread, eggs, grader outputs).
    /// Used for traceability and queries: WHERE ProductionBatchId = @BatchId
    /// Set ONLY for batch outputs (bread/eggs/graders) and ingredient consumption within that batch.
    /// </summary>
    public Guid? ProductionBatchId { get; set; }

    /// <summary>
    /// Product being allocated.
    /// FK to products.Id
    /// Must match document line product.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Product packaging being allocated.
    /// FK to productpackaging.Id
    ///
    /// When diverting eggs: create separate allocation for diverted product.
    /// This allocation = parent product packaging allocation.
    /// </summary>
    public Guid? ProductPackagingId { get; set; }

    /// <summary>
    /// Number of units contained in one package of the allocated product packaging.
    /// </summary>
    public decimal UnitsPerPackage { get; set; }

    /// <summary>
    /// Quantity of product packaging being allocated.
    /// Stored with FULL precision from document lines.
    ///
    /// Domain x Convention Interaction (CH02 reference 8.14):
    /// This is NOT a Measurement value - it is a count in the line's PackagingUnit context.
    /// Discrete units (Piece, Each, Egg, Unit): must be whole numbers (FullWholeOr<PieceSettings>).
    /// Continuous packages (24 Dozen, 30 Dozen, etc.): fractional quantities ALLOWED.
    /// Example: 3.5 dozen boxes valid for continuous packages.
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// UOM used for quantity interpretation.
    /// FK to uom.Id
    /// </summary>
    public Guid? UOMId { get; set; }

    /// <summary>
    /// UOM name snapshot.
    /// Preserves UOM name for historical records.
    /// </summary>
    public string UOMName { get; set; } = null!;

    /// <summary>
    /// UOM abbreviation snapshot.
    /// Preserves UOM abbreviation for historical records.
    /// </summary>
    public string UOMAbbreviation { get; set; } = null!;

    /// <summary>
    /// UOM used for writes activity.
    /// FK to uom.Id
    /// </summary>
    public Guid? MainUOMId { get; set; }

    /// <summary>
    /// Quantity of products being allocated.
    /// </summary>
    public decimal MainUOMQuantity { get; set; }

    /// <summary>
    /// Numerator of UOM conversion.
    /// Preserves exact fraction if UOMs differ.
    /// </summary>
    public long UOMToMainNumerator { get; set; }

    /// <summary>
    /// Denominator of UOM conversion.
    /// Preserves exact fraction if UOMs differ.
    /// </summary>
    public long UOMToMainDenominator { get; set; }

    #endregion

    #region Location Allocation

    /// <summary>
    /// Location where inventory is allocated from (origin).
    /// For production allocations: Cooler, Broilers, Production Facility
    /// For depletion: Original location of inventory.
    /// </summary>
    public Guid? OriginLocationId { get; set; }

    /// <summary>
    /// Location where inventory is being placed (destination).
    /// For receiving: Receiving Room, Egg Room
    /// For movement: Final storage location.
    /// </summary>
    public Guid? DestinationLocationId { get; set; }

    #endregion

    #region Lot Tracking

    /// <summary>
    /// Lot being allocated (if applicable).
    /// Lot must be at document's location.
    /// FK to productlots.Id
    /// </summary>
    public Guid? LotId { get; set; }

    /// <summary>
    /// Handling unit containing inventory (origin).
    /// Optional - for handling-unit-based allocations.
    /// </summary>
    public Guid? OriginHandlingUnitId { get; set; }

    /// <summary>
    /// Handling unit for inventory (destination).
    /// Optional - for handling-unit-based allocations.
    /// </summary>
    public Guid? DestinationHandlingUnitId { get; set; }

    /// <summary>
    /// Output lot being created (if generating new lot from allocation).
    /// FK to productlots.Id
    /// </summary>
    public Guid? OutputLotId { get; set; }

    /// <summary>
    /// Egg size being allocated (Grader Scope only).
    /// NULL for standard documents, Jumbo/XLarge/Large/Medium/Small for graders.
    /// Always set in grader allocations (both forward output and reverse ingredient).
    /// FK to eggsizes.Id
    /// </summary>
    public Guid? EggSizeId { get; set; }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Navigation counterpart of ProductId; the scalar foreign key and this reference describe the
    /// same row, so setting one without the other can leave them pointing at different products.
    /// </summary>
    public Product? Product { get; set; }
    /// <summary>
    /// Navigation for ProductPackagingId; UnitsPerPackage is stored on the allocation itself, so it
    /// keeps its value even if the packaging row later changes.
    /// </summary>
    public ProductPackaging? ProductPackaging { get; set; }
    /// <summary>
    /// UOM that Quantity is counted in; UOMName and UOMAbbreviation hold a snapshot of its text so
    /// historical allocations read the same after the UOM is renamed.
    /// </summary>
    public UOM? UOM { get; set; }
    /// <summary>
    /// UOM that MainUOMQuantity is expressed in; Quantity converts to it through UOMToMainNumerator
    /// / UOMToMainDenominator, e.g. 3 with a ratio of 12/1 gives 36.
    /// </summary>
    public UOM? MainUOM { get; set; }
    /// <summary>
    /// Document the allocation belongs to; although DocumentId is nullable here, the allocation is
    /// meant to always carry it so the document can find its allocations.
    /// </summary>
    public Document? Document { get; set; }
    /// <summary>
    /// Line whose quantity this record places; a line may own several allocations when its quantity
    /// is split across lots, locations or handling units.
    /// </summary>
    public DocumentLine? DocumentLine { get; set; }
    /// <summary>
    /// Only present for batch outputs and the ingredients consumed inside that batch; null for
    /// every other allocation.
    /// </summary>
    public ProductionBatch? ProductionBatch { get; set; }
    /// <summary>
    /// Origin side of the movement; left null when the document only places stock at a destination.
    /// </summary>
    public Location? OriginLocation { get; set; }
    /// <summary>
    /// Destination side of the movement; left null when the document only draws stock from an
    /// origin. Both are set for a move between locations.
    /// </summary>
    public Location? DestinationLocation { get; set; }
    /// <summary>
    /// Lot the stock is drawn from or placed into, as opposed to OutputLot, which is a lot created
    /// by this allocation.
    /// </summary>
    public Lot? Lot { get; set; }
    /// <summary>
    /// Handling unit the stock leaves; paired with OriginLocation for handling-unit based
    /// allocations.
    /// </summary>
    public HandlingUnit? OriginHandlingUnit { get; set; }
    /// <summary>
    /// Handling unit the stock is placed into; paired with DestinationLocation.
    /// </summary>
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    /// <summary>
    /// Lot generated from this allocation, distinct from the Lot it is drawn from.
    /// </summary>
    public Lot? OutputLot { get; set; }
    /// <summary>
    /// Set for grader allocations, both output and reverse ingredient; null for standard documents.
    /// </summary>
    public EggSize? EggSize { get; set; }

    #endregion
}
