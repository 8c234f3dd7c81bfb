/*
 * Records one allocation of a quantity against a document and one of its lines. The allocation
 * names the product, packaging, lot, locations and handling units involved, and holds the quantity
 * both in its own unit and in the main unit.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    /// <summary>
    /// Implements IAllocationEntity, so code written against that interface can handle these rows
    /// alongside other allocation kinds.
    /// </summary>
    public class DocumentLineAllocation : BaseDbEntity, IAllocationEntity {
        #region Foreign Key Ids
        public Guid? DocumentId { get; set; }
        public Guid? DocumentLineId { get; set; }
        public Guid? ProductionBatchId { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal UnitsPerPackage { get; set; }
        public decimal Quantity { get; set; }
        public Guid? UOMId { get; set; }
        public Guid? MainUOMId { get; set; }
        public decimal MainUOMQuantity { get; set; }
        /// <summary>
        /// The conversion to the main unit is stored as a long numerator and denominator rather
        /// than as one decimal factor. Nothing in this class derives MainUOMQuantity from them.
        /// </summary>
        public long UOMToMainNumerator { get; set; }
        public long UOMToMainDenominator { get; set; }
        public Guid? OriginLocationId { get; set; }
        public Guid? DestinationLocationId { get; set; }
        /// <summary>
        /// LotId and OutputLotId both lead to Lot rows, and the Lot and OutputLot navigations below
        /// keep them apart.
        /// </summary>
        public Guid? LotId { get; set; }
        /// <summary>
        /// The origin and destination handling units are separate keys, each with its own
        /// HandlingUnit navigation.
        /// </summary>
        public Guid? OriginHandlingUnitId { get; set; }
        public Guid? DestinationHandlingUnitId { get; set; }
        public Guid? OutputLotId { get; set; }
        public Guid? EggSizeId { get; set; }
        #endregion
        #region Denormalized Properties
        public string UOMName { get; set; } = string.Empty;
        public string UOMAbbreviation { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public Product? Product { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public UOM? UOM { get; set; }
        public UOM? MainUOM { get; set; }
        public Document? Document { get; set; }
        public DocumentLine? DocumentLine { get; set; }
        public ProductionBatch? ProductionBatch { get; set; }
        public Location? OriginLocation { get; set; }
        public Location? DestinationLocation { get; set; }
        public Lot? Lot { get; set; }
        public HandlingUnit? OriginHandlingUnit { get; set; }
        public HandlingUnit? DestinationHandlingUnit { get; set; }
        public Lot? OutputLot { get; set; }
        public EggSize? EggSize { get; set; }
        #endregion
    }
}
