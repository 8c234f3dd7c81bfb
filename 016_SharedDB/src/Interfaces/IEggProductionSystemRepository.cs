/*
 * Repository contract for EggProductionSystem entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggProductionSystemRepository : IBaseEntityRepository<EggProductionSystem>
{
}
