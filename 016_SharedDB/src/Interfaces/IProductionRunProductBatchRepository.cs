/*
 * Repository contract for ProductionRunProductBatch entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunProductBatchRepository : IBaseEntityRepository<ProductionRunProductBatch>
{
}
