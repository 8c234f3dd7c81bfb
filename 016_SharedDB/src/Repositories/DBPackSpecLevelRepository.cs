/*
 * Repository for PackSpecLevel that only passes the context to the base class and leaves
 * SearchFields empty.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for PackSpecLevel
    public class DBPackSpecLevelRepository : DBBaseEntityRepository<PackSpecLevel>, IPackSpecLevelRepository
    {
        public DBPackSpecLevelRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
