using Data.Entities.Base;
using Data.Entities.Enums;
using System;
using System.Linq;
using Shared.Common.Entities;

namespace Shared.Common.Models
{
    public partial class StockMovement : BaseEntity
    {
        /// <summary>
        /// This is the ID of the inbound line that resulted in this stock.
        /// If the source is from a purchase order, this will typically be the GRN line ID.
        /// </summary>
        public required Guid SourceLineId { get; set; }

        public required Guid DocumentId { get; set; }

        /// <summary>
        /// The destination location ID for the stock movement.
        /// </summary>
        public required Guid DestinationLocationId { get; set; }

        /// <summary>
        /// The ID of the handling unit for the stock, if applicable.
        /// </summary>
        public required Guid? HandlingUnitId { get; set; }

        /// <summary>
        /// The product ID for the stock.
        /// </summary>
        public required Guid ProductId { get; set; }
        /// <summary>
        /// The optional ID of the Lot associated with this stock. 
        /// </summary>
        public required Guid? LotId { get; set; }

        public required Guid UomId { get; set; }

        public required Guid? SourceProductPackagingId { get; set; }

        public required Guid? SourceLocationId { get; set; }

        public required Guid? ProductionBatchId { get; set; }

        // ID unique des records de stock originaux
        public required Guid? OriginalStockMovementId { get; set; }

        // Date RÉELLE du mouvement physique
        public required DateTime PostingDate { get; set; }

        // Direction IN/OUT (signe physique)
        public required StockMovementDirection Direction { get; set; }

        // Quantité physique
        public decimal Quantity { get; set; }

        public decimal UnitCost { get; set; }

        /// <summary>
        /// Is the Product Identifier (SKU) for this stock record.
        /// </summary>
        public string Sku { get; set; }

        /// <summary>
        /// The current status of the stock.
        /// </summary>
        public StockStatus StockStatus { get; set; }

        public decimal TotalConsumed { get; set; }

        public decimal TotalReserved { get; set; }

        public Document? Document { get; set; }

        public Product? Product { get; set; }

        public ProductPackaging? SourceProductPackaging { get; set; }

        public Location? SourceLocation { get; set; }

        public Location? DestinationLocation { get; set; }

        public UOM? Uom { get; set; }

        public HandlingUnit? HandlingUnit { get; set; }

        public Lot? Lot { get; set; }

        public Lot? OriginalLot { get; set; }

        public ProductionBatch? ProductionBatch { get; set; }
    }
}
