using System;

namespace Shared.Common.Entities
{
    /// <summary>
    /// One component of a packaging, pointing back to its parent through ProductPackagingId.
    /// </summary>
    public class ProductPackagingLine : BaseDbEntity
    {
        /// <summary>
        /// Nullable, so a line can be built and attached to its parent before the parent's key is
        /// known.
        /// </summary>
        public Guid? ProductPackagingId { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? UOMId { get; set; }

        /// <summary>
        /// Synonymous with UOMConversion
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// GTIN of the packaged item e.g. barcode of the Box (or whatever the packaging type)
        /// </summary>
        public string GTIN { get; set; } = null!;

        /// <summary>
        /// Alt barcode or Alt Internal reference of the packaging item
        /// </summary>
        public string AltReference { get; set; } = null!;

        public ProductPackaging? ProductPackaging { get; set; }
        public Product? Product { get; set; }
        public UOM? UOM { get; set; }
    }
}
