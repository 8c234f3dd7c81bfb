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
        /// This is the ID of the document line allocation that made this movement.
        /// </summary>
        public Guid MovementId { get; set; }

        public Guid DocumentId { get; set; }

        /// <summary>
        /// The location the stock enters (In) or leaves (Out).
        /// </summary>
        public Guid LocationId { get; set; }

        /// <summary>
        /// The ID of the handling unit for the stock, if applicable.
        /// </summary>
        public Guid? HandlingUnitId { get; set; }

        /// <summary>
        /// The product ID for the stock.
        /// </summary>
        public Guid ProductId { get; set; }
        /// <summary>
        /// The optional ID of the Lot associated with this stock. 
        /// </summary>
        public Guid? LotId { get; set; }

        /// <summary>
        /// The lot produced from this movement's lot, on production documents.
        /// </summary>
        public Guid? OutputLotId { get; set; }

        public Guid UOMId { get; set; }

        public Guid? ProductPackagingId { get; set; }

        /// <summary>
        /// The other side of the movement: where the stock came from (In) or went to (Out).
        /// </summary>
        public Guid? CounterpartLocationId { get; set; }

        public Guid? ProductionBatchId { get; set; }

        // ID unique des records de stock originaux
        public Guid? OriginalStockMovementId { get; set; }

        // Date RÉELLE du mouvement physique
        public DateTime Date { get; set; }

        // Direction IN/OUT (signe physique)
        public StockMovementDirection Direction { get; set; }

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
        public StockStatus Status { get; set; }

        /// <summary>
        /// Running balances after this movement, over the movements of the same history query.
        /// </summary>
        public decimal Total { get; set; }

        public decimal Available { get; set; }

        public decimal TotalConsumed { get; set; }

        public decimal TotalReserved { get; set; }

        public Document? Document { get; set; }

        public Product? Product { get; set; }

        public ProductPackaging? ProductPackaging { get; set; }

        public Location? CounterpartLocation { get; set; }

        public Location? Location { get; set; }

        public UOM? UOM { get; set; }

        public HandlingUnit? HandlingUnit { get; set; }

        public Lot? Lot { get; set; }

        public Lot? OutputLot { get; set; }

        public ProductionBatch? ProductionBatch { get; set; }
    }
}
