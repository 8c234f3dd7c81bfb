/*
 * Filtered offline shipment repository, adding a count that can include deleted rows and a
 * parameterless maximum-number query.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;

public interface IOfflineShipmentRepository : IBaseEntityRepository<OfflineShipment, OfflineShipmentFilter>
{
    Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false);
    Task<int> GetMaxNumberAsync();
}
