/*
 * Repository for PackagingMaterialType that passes the context to the base class and sets an empty
 * SearchFields array.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for PackagingMaterialType
    public class DBPackagingMaterialTypeRepository : DBBaseEntityRepository<PackagingMaterialType>, IPackagingMaterialTypeRepository
    {
        public DBPackagingMaterialTypeRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
