/*
 * Packaging of one product in one unit of measure, with net and gross weight.
 */
using Data.Entities.Base;
using Shared.Common.Models;

namespace Shared.Common.Entities;

public class ProductPackaging : CompanyBaseEntity
{
    public Guid ProductId { get; set; }
    public Guid UomId { get; set; }
    public decimal NetWeight { get; set; }
    public decimal GrossWeight { get; set; }

    /// <summary>
    /// Related objects for the ProductId and UomId keys above.
    /// </summary>
    public Product Product { get; set; }
    public UOM Uom { get; set; }
}
