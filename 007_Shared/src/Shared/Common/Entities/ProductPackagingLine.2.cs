/*
 * One numbered line within a ProductPackaging, naming a product with its quantity and UOM, tied to
 * its parent by ProductPackagingId.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductPackagingLine : BaseDbEntity
{
    public Guid? ProductPackagingId { get; set; }
    /// <summary>
    /// LineNumber orders lines within the parent, and nothing here keeps it unique.
    /// </summary>
    public int LineNumber { get; set; }
    public Guid? ProductId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }

    public ProductPackaging? ProductPackaging { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
