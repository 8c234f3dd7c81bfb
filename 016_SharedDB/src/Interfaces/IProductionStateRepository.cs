/*
 * Repository contract for ProductionState entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionStateRepository : IBaseEntityRepository<ProductionState>
{
}
