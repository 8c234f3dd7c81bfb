/*
 * Repository contract for ProductionBatch, inheriting IBaseEntityRepository parameterized with
 * ProductionBatchFilter, adding nothing.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;


public interface IProductionBatchRepository : IBaseEntityRepository<ProductionBatch, ProductionBatchFilter>
{
}
