/*
 * Production batch of one product, dated by ProducedOn; its unit ID is optional.
 */
using Data.Entities.Base;

namespace Shared.Common.Entities;

public class ProductionBatch : CompanyBaseEntity
{
    public Guid ProductId { get; set; }
    public Guid? UomId { get; set; }
    public DateTime ProducedOn { get; set; }
}
