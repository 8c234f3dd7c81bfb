/*
 * Entity for one numbered line: an optional product, an optional unit and a decimal quantity, each
 * reference exposed as a navigation bound by ForeignKey.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Shared.Common.Entities;

[Table("BOMLines", Schema = "QRCore")]
[Serializable]
public class BOMLine : BaseDbEntity
{
    public Guid? BOMId { get; set; }
    public int LineNumber { get; set; }
    public Guid? ProductId { get; set; }
    /// <summary>
    /// The decimal type allows fractional quantities such as 2.5.
    /// </summary>
    public decimal ProductQuantity { get; set; }
    public Guid? UOMId { get; set; }
    /// <summary>
    /// Binds this navigation to ProductId, so a null ProductId leaves Product empty.
    /// </summary>
    [ForeignKey(nameof(ProductId))]
    public Product? Product { get; set; }
    [ForeignKey(nameof(UOMId))]
    public UOM? UOM { get; set; }
}
