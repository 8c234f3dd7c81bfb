/*
 * Repository contract for LotType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ILotTypeRepository : IBaseEntityRepository<LotType>
{
}
