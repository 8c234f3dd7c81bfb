/*
 * Repository for OfflineShipmentLineAllocation that adds nothing to the base class except an empty
 * SearchFields array.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for OfflineShipmentLineAllocation
    public class DBOfflineShipmentLineAllocationRepository : DBBaseEntityRepository<OfflineShipmentLineAllocation>, IOfflineShipmentLineAllocationRepository
    {
        public DBOfflineShipmentLineAllocationRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            // Empty, so this repository hands the base class no search selectors.
            SearchFields = [];
        }
    }
}
