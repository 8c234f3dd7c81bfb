/*
 * Repository contract for EggGraderProduct entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGraderProductRepository : IBaseEntityRepository<EggGraderProduct>
{
}
