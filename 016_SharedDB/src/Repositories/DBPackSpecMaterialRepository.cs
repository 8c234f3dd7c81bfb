/*
 * Repository for PackSpecMaterial with no filter or ordering of its own, only an empty
 * SearchFields array.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for PackSpecMaterial
    public class DBPackSpecMaterialRepository : DBBaseEntityRepository<PackSpecMaterial>, IPackSpecMaterialRepository
    {
        public DBPackSpecMaterialRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
