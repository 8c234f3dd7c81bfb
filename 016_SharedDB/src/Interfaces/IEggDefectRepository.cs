/*
 * Repository contract for EggDefect entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggDefectRepository : IBaseEntityRepository<EggDefect>
{
}
