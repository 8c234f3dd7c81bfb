/*
 * Repository contract for LocationType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ILocationTypeRepository : IBaseEntityRepository<LocationType>
{
}
