/*
 * Repository for PackSpecOperationType that adds nothing to DBBaseEntityRepository beyond setting
 * SearchFields to an empty array.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for PackSpecOperationType
    public class DBPackSpecOperationTypeRepository : DBBaseEntityRepository<PackSpecOperationType>, IPackSpecOperationTypeRepository
    {
        public DBPackSpecOperationTypeRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
