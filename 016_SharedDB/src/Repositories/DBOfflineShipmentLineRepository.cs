/*
 * Repository for OfflineShipmentLine; its constructor sets nothing, so SearchFields keeps whatever
 * the base constructor gives it.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for OfflineShipmentLine
    public class DBOfflineShipmentLineRepository : DBBaseEntityRepository<OfflineShipmentLine>, IOfflineShipmentLineRepository
    {
        public DBOfflineShipmentLineRepository(AppDbContext dbContext)
            : base(dbContext)
        {
        }
    }
}
