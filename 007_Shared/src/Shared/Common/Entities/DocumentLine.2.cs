using Shared.Common.Entities;
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    /// <summary>
    /// One line of a document; it can point back to a line of an origin document for traceability.
    /// </summary>
    public class DocumentLine : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? DocumentId { get; set; }
        // "Line X of another document" is able to map to multiple lines from another document and this is the representation for that
        public int LineNumber { get; set; }
        // "Line X of another document" is able to map to a single document
        public Guid? OriginDocumentId { get; set; }
        // "Line X of another document" is able to map to a single line
        public int OriginDocumentLineNumber { get; set; }
        // Specific reference to the origin document line, in case we want to be able to track the exact line id of the origin document. eg "For each item with original purchase order number 100 with quantity 30 and use packaging of 15 units, generate one goods receipt with that line for original purchase order number 100 and quantity 15 (and 1 use packaging of 15 units)"
        public Guid? OriginDocumentLineId { get; set; }
        public Guid? ProductId { get; set; }
        /// <summary>
        /// OrderedQuantity and Quantity are kept apart so a line can record less or more than was
        /// asked for.
        /// </summary>
        public decimal OrderedQuantity { get; set; }
        public decimal Quantity { get; set; }
        public Guid? UOMId { get; set; }
        public Guid? MainUOMId { get; set; }
        /// <summary>
        /// MainUOMQuantity should equal Quantity * UOMToMainNumerator / UOMToMainDenominator; e.g.
        /// 3 boxes at 30/1 gives 90. A ratio of two longs avoids rounding in conversions like 1/12.
        /// </summary>
        public decimal MainUOMQuantity { get; set; }
        public long UOMToMainNumerator { get; set; }
        /// <summary>
        /// Both parts default to 0; a zero denominator must be set before any conversion divides by
        /// it.
        /// </summary>
        public long UOMToMainDenominator { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public Guid? BOMId { get; set; }
        #endregion
        #region Denormalized Properties
        /// <summary>
        /// Defaults to Item, so a line created without setting the type is treated as an item line.
        /// </summary>
        public DocumentLineType DocumentLineType { get; set; } = DocumentLineType.Item;
        public string Description { get; set; } = string.Empty;
        public string ProductReference { get; set; } = string.Empty;
        public string UOMName { get; set; } = string.Empty;
        public string UOMAbbreviation { get; set; } = string.Empty;
        public string GTIN { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public Document? Document { get; set; }
        /// <summary>
        /// Declared non-nullable while OriginDocumentId is nullable, so it stays null when the line
        /// has no origin.
        /// </summary>
        public Document OriginDocument { get; set; }
        public DocumentLine? OriginDocumentLine { get; set; }
        public Product? Product { get; set; }
        public UOM? UOM { get; set; }
        public UOM? MainUOM { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public BOM? BOM { get; set; }
        public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }
        #endregion
    }
}
