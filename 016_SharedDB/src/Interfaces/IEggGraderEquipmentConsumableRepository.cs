/*
 * Repository contract for EggGraderEquipmentConsumable entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderEquipmentConsumableRepository : IBaseEntityRepository<EggGraderEquipmentConsumable>
{
}
