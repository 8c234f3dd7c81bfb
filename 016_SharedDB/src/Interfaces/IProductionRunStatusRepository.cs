/*
 * Repository contract for ProductionRunStatus entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunStatusRepository : IBaseEntityRepository<ProductionRunStatus>
{
}
