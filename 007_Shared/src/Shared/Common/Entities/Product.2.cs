/*
 * Partial Product entity holding its unit of measure ID and its production batches.
 */
using Data.Entities.Base;
using Shared.Common.Models;

namespace Shared.Common.Entities;

public partial class Product : CompanyBaseEntity
{
    public Guid UOMId { get; set; }

    public ProductionBatch[] ProductionBatches { get; set; }
    
}
