/*
 * Gives access to stored ProductPackagingLine records through the shared base repository and sets
 * up no fields for text search.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductPackagingLineRepository : DBBaseEntityRepository<ProductPackagingLine>, IProductPackagingLineRepository
    {
        public DBProductPackagingLineRepository(AppDbContext dbContext) : base(dbContext)
        {
            // An empty array is assigned rather than the inherited value being kept, so this
            // entity has no search columns.
            SearchFields = Array.Empty<System.Linq.Expressions.Expression<Func<ProductPackagingLine, object>>>();
        }
    }
}
