/*
 * Represents one node of a traceability tree: a row linked to a document, product, lot, customer
 * or supplier, with a quantity and a movement direction, and nested Children that build the tree.
 * Read-only calculated properties turn these links into display values and fall back to empty
 * strings when a link is null. Reference picks the label by Kind, and the quantity properties
 * apply the sign and formatting.
 */
using Data.Entities.Enums;
using Shared.Common.Entities;
using System;
using System.Collections.Generic;

namespace Backoffice.UI.ViewModels
{
    public partial class TraceabilityLot
    {
        // ========================================
        // REQUIRED PROPERTIES
        // ========================================
        public required string Name { get; set; }

        // ========================================
        // OPTIONAL PROPERTIES
        // ========================================
        public Document? Document { get; set; }
        public Product? Product { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// An empty Kind matches neither label in Reference and falls through to the document or
        /// name branch.
        /// </summary>
        public string Kind { get; set; } = "";
        public Lot? Lot { get; set; }
        public Customer? Customer { get; set; }
        public Supplier? Supplier { get; set; }
        public Location? OriginLocation { get; set; }
        public Location? DestinationLocation { get; set; }
        public decimal Quantity { get; set; }
        public UOM? UOM { get; set; }
        public StockMovementDirection? MovementDirection { get; set; }

        // ========================================
        // CHILDREN
        // ========================================
        public List<TraceabilityLot> Children { get; set; } = new List<TraceabilityLot>();

        // ========================================
        // CALCULATED OUTPUT PROPERTIES
        // ========================================
        public string DocumentCode => Document?.Barcode ?? string.Empty;

        public string ProductName => Product?.Name ?? string.Empty;

        /// <summary>
        /// Only filled for Lots
        /// </summary>
        public string LotCode => Lot?.Code ?? string.Empty;

        /// <summary>
        /// Taken from Supplier, independent of OriginLocation.
        /// </summary>
        public string OriginName => Supplier?.Name ?? string.Empty;

        public string DestinationName => Customer?.Name ?? string.Empty;

        /// <summary>
        /// Kind is matched exactly and case-sensitively. "Lote" with no Lot gives an empty string.
        /// Any other Kind shows the document barcode, or Name when the barcode is blank or
        /// whitespace.
        /// </summary>
        public string Reference =>
            Kind switch
            {
                "Componente" => ProductName,
                "Lote" => LotCode,
                _ => string.IsNullOrWhiteSpace(DocumentCode) ? Name : DocumentCode
            };

        /// <summary>
        /// The sign comes only from the direction. Quantity -5 gives 5 for Input or a null
        /// direction, and -5 for Output.
        /// </summary>
        public decimal SignedQuantity =>
            MovementDirection == StockMovementDirection.Output
                ? -Math.Abs(Quantity)
                : Math.Abs(Quantity);

        public bool HasLot => Lot != null;
        public string SupplierLotCode => Lot?.SupplierLotCode ?? string.Empty;
        public bool HasEggProductionSystem => Lot?.EggProductionSystem != null;
        public string EggProductionSystemName => Lot?.EggProductionSystem?.Name ?? string.Empty;

        public bool HasEggProducerCode => !string.IsNullOrWhiteSpace(Lot?.EggProducerCode);
        public string EggProducerCode => Lot?.EggProducerCode ?? string.Empty;


        public DateTime? LayDate => Lot?.LayDate;
        public DateTime? ProductionDate => Lot?.ProductionDate;
        public DateTime? BestBeforeDate => Lot?.BestBeforeDate;
        public bool HasLayDate => LayDate != null;
        public bool HasProductionDate => ProductionDate != null;
        public bool HasBestBeforeDate => BestBeforeDate != null;

        /// <summary>
        /// Always false without a Lot, whatever the other flags would report.
        /// </summary>
        public bool HasAnyParameters =>
            HasLot && (
                HasEggProductionSystem ||
                HasEggProducerCode ||
                HasLayDate ||
                HasProductionDate ||
                HasBestBeforeDate
            );

        public string FormatedQuantity
        {
            get
            {
                // Zero shows as a blank cell rather than "0".
                if (Quantity == 0)
                    return string.Empty;

                // Shows up to six decimals and drops trailing zeros, so 12.500 becomes "12.5".
                // Uses the current culture.
                string text = Quantity.ToString("0.######");
                // Uses the raw Quantity, so the minus sign stays inside the brackets: -3 becomes
                // "(-3)".
                if (Quantity < 0)
                    text = $"({text})";
                // With a unit, -3 becomes "(-3) kg" when the abbreviation is "kg".
                if (UOM != null)
                    text = $"{text} {UOM.Abbreviation}";
                return text;
            }
        }

    }
}
