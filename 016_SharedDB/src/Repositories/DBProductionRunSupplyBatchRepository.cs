/*
 * Gives access to stored ProductionRunSupplyBatch records through the shared base repository and
 * sets up no fields for text search.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunSupplyBatchRepository : DBBaseEntityRepository<ProductionRunSupplyBatch>,
        IProductionRunSupplyBatchRepository
    {
        public DBProductionRunSupplyBatchRepository(AppDbContext dbContext) : base(dbContext)
        {
            // Assigning an empty array means text search matches no columns for supply batches.
            SearchFields = System.Array.Empty<System.Linq.Expressions.Expression<System.Func<ProductionRunSupplyBatch, object>>>();
        }
    }
}
