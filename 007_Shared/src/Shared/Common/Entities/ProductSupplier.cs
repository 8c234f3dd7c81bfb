/*
 * Associates a product with a supplier and holds that supplier's own reference and GTIN for it,
 * both defaulting to empty strings rather than null.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductSupplier : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }
    public string SupplierReference { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public Supplier? Supplier { get; set; }
}
