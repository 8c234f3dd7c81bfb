/*
 * Repository contract for ProductUom entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductUomRepository : IBaseEntityRepository<ProductUom>
{
}
