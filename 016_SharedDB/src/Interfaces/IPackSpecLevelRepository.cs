/*
 * Repository contract for PackSpecLevel entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IPackSpecLevelRepository : IBaseEntityRepository<PackSpecLevel>
{
}
