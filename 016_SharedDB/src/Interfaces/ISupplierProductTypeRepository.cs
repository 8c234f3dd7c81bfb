/*
 * Repository contract for SupplierProductType entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ISupplierProductTypeRepository : IBaseEntityRepository<SupplierProductType>
{
}
