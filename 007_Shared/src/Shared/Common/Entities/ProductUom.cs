/*
 * Per-product UOM entry holding a ToBaseFactor decimal and flags for collection, sales and
 * purchase use plus AutoPack; nothing here checks that the factor is non-zero.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductUom : BaseDbEntity
{
    public Guid? ProductId { get; set; }

    public Guid? UOMId { get; set; }

    public decimal ToBaseFactor { get; set; }

    public bool UseInCollection { get; set; }

    public bool UseInSales { get; set; }

    public bool UseInPurchase { get; set; }

    public bool AutoPack { get; set; }

    public Product? Product { get; set; }

    public UOM? UOM { get; set; }
}
