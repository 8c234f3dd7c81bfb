/*
 * Joins a supplier to a product type, each by a nullable id plus its navigation property; PolyType
 * generates the class's shape from [GenerateShape].
 */
using PolyType;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class SupplierProductType : BaseDbEntity
{
    public Guid? SupplierId { get; set; }

    public Guid? ProductTypeId { get; set; }

    public Supplier? Supplier { get; set; }

    public ProductType? ProductType { get; set; }
}
