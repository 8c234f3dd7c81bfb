/*
 * Repository for PackSpecProduct that forwards the context to the base class and sets no search
 * selectors.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for PackSpecProduct
    public class DBPackSpecProductRepository : DBBaseEntityRepository<PackSpecProduct>, IPackSpecProductRepository
    {
        public DBPackSpecProductRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
