/*
 * Join row recording that a supplier supplies a given product type, using two nullable foreign
 * keys and their navigations.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class SupplierProductType : BaseDbEntity
{
    public Guid? SupplierId { get; set; }
    public Guid? ProductTypeId { get; set; }

    public Supplier? Supplier { get; set; }
    public ProductType? ProductType { get; set; }
}
