/*
 * Repository contract for EggSize entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggSizeRepository : IBaseEntityRepository<EggSize>
{
}
