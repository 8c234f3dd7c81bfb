/*
 * Repository contract for PackSpec entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IPackSpecRepository : IBaseEntityRepository<PackSpec>
{
}
