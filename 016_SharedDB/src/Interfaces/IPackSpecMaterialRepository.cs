/*
 * Repository contract for PackSpecMaterial entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IPackSpecMaterialRepository : IBaseEntityRepository<PackSpecMaterial>
{
}
