/*
 * Repository contract for ProductSupplier entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductSupplierRepository : IBaseEntityRepository<ProductSupplier>
{
}
