/*
 * Repository contract for HandlingUnitType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IHandlingUnitTypeRepository : IBaseEntityRepository<HandlingUnitType>
{
}
