/*
 * Repository contract for TradeLot entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITradeLotRepository : IBaseEntityRepository<TradeLot>
{
}
