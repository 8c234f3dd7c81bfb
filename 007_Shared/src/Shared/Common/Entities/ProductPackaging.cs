using System;
using System.Collections.Generic;

namespace Shared.Common.Entities
{
    /// <summary>
    /// A pack of a product, holding a quantity of its lowest unit of measure; the component lines
    /// list what the pack is made of.
    /// </summary>
    public class ProductPackaging : BaseDbEntity
    {
        /// <summary>
        /// All three links are nullable, so a packaging row can exist before its product, unit or
        /// packaging type is assigned.
        /// </summary>
        public Guid? ProductId { get; set; }
        public Guid? UOMId { get; set; }
        public Guid? ProductPackagingTypeId { get; set; }

        /// <summary>
        /// This is the Pack name e.g. 30 Pack. 
        /// The naming convention is [lowest Qty count][UOM Name] e.g. 30 Pack, Carton 10, 10 Bottles
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// Qty of the lowest UOM contained in the packaging
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// GTIN of the packaged item e.g. barcode of the Box (or whatever the packaging type)
        /// </summary>
        public string GTIN { get; set; } = null!;

        /// <summary>
        /// Alt barcode or Alt Internal reference
        /// </summary>
        public string AltReference { get; set; } = null!;


        public Product? Product { get; set; }
        public UOM? UOM { get; set; }
        /// <summary>
        /// Null when the lines were not loaded or set; an empty list is a different state from
        /// null.
        /// </summary>
        public List<ProductPackagingLine>? ProductPackagingLines { get; set; }

    }
}
