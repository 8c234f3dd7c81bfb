/*
 * Repository contract for OfflineShipmentLineAllocation entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IOfflineShipmentLineAllocationRepository : IBaseEntityRepository<OfflineShipmentLineAllocation>
{
}
