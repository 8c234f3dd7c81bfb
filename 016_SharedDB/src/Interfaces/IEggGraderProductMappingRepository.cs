/*
 * Repository contract for EggGraderProductMapping entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderProductMappingRepository : IBaseEntityRepository<EggGraderProductMapping>
{
}
