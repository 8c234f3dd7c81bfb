/*
 * Repository contract for EggGraderEquipment entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderEquipmentRepository : IBaseEntityRepository<EggGraderEquipment>
{
}
