/*
 * Gives access to stored ProductionRunProductBatch records with no behaviour beyond the shared
 * base repository.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunProductBatchRepository : DBBaseEntityRepository<ProductionRunProductBatch>,
        IProductionRunProductBatchRepository
    {
        public DBProductionRunProductBatchRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
