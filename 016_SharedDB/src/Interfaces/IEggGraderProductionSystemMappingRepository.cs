/*
 * Repository contract for EggGraderProductionSystemMapping entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderProductionSystemMappingRepository : IBaseEntityRepository<EggGraderProductionSystemMapping>
{
}
