/*
 * Repository contract for OfflineShipmentLine entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IOfflineShipmentLineRepository : IBaseEntityRepository<OfflineShipmentLine>
{
}
