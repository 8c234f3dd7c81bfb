/*
 * Repository contract for PackagingMaterialType entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IPackagingMaterialTypeRepository : IBaseEntityRepository<PackagingMaterialType>
{
}
