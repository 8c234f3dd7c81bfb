/*
 * Repository contract for ProductType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductTypeRepository : IBaseEntityRepository<ProductType>
{
}
