/*
 * Repository contract for StockTrackingType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IStockTrackingTypeRepository : IBaseEntityRepository<StockTrackingType>
{
}
