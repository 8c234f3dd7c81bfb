/*
 * Repository contract for EggGraderLayingHouse entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderLayingHouseRepository : IBaseEntityRepository<EggGraderLayingHouse>
{
}
