/*
 * Repository contract for ProductionRunProduct entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunProductRepository : IBaseEntityRepository<ProductionRunProduct>
{
}
