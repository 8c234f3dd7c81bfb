/*
 * Repository contract for VersionInfo entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IVersionInfoRepository : IBaseEntityRepository<VersionInfo>
{
}
