/*
 * Gives access to stored ProductionRunProduct records through the shared base repository and sets
 * up no fields for text search.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunProductRepository : DBBaseEntityRepository<ProductionRunProduct>, IProductionRunProductRepository
    {
        public DBProductionRunProductRepository(AppDbContext dbContext) : base(dbContext)
        {
            // An empty array is assigned, so text search has no columns to match for this entity.
            SearchFields = Array.Empty<System.Linq.Expressions.Expression<Func<ProductionRunProduct, object>>>();
        }
    }
}
