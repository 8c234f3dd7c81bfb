/*
 * Repository contract for EggGraderType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderTypeRepository : IBaseEntityRepository<EggGraderType>
{
}
