/*
 * Repository contract for ProductionRunSupply entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunSupplyRepository : IBaseEntityRepository<ProductionRunSupply>
{
}
