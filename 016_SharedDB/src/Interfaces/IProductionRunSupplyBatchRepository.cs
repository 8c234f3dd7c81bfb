/*
 * Repository contract for ProductionRunSupplyBatch entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunSupplyBatchRepository : IBaseEntityRepository<ProductionRunSupplyBatch>
{
}
