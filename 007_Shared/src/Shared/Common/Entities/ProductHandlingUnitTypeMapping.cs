/*
 * Links a product to a handling unit type through nullable Guid keys, holding a quantity in a
 * given UOM and optional navigations to all three.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductHandlingUnitTypeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }

    public Guid? HandlingUnitTypeId { get; set; }

    public decimal Quantity { get; set; }

    public Guid? UOMId { get; set; }

    public Product? Product { get; set; }

    public HandlingUnitType? HandlingUnitType { get; set; }

    public UOM? UOM { get; set; }
}
