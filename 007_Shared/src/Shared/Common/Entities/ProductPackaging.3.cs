/*
 * Describes one packaging of a product: its packaging type, a quantity in a UOM, a name, a GTIN
 * and an alternate reference, all strings defaulting to empty.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductPackaging : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? UOMId { get; set; }
    public Guid? ProductPackagingTypeId { get; set; }
    public decimal Quantity { get; set; }

    public string Name { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public UOM? UOM { get; set; }

    /// <summary>
    /// Each ProductPackagingLine refers back to this packaging through its ProductPackagingId.
    /// </summary>
    public List<ProductPackagingLine>? ProductPackagingLines { get; set; }
}
