/*
 * Repository for PackagingMaterialAllocation that redeclares SearchFields as a sealed init-only
 * override and sets it to an empty array.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBPackagingMaterialAllocationRepository : DBBaseEntityRepository<PackagingMaterialAllocation>, IPackagingMaterialAllocationRepository
    {
        /// <summary>
        /// Sealed, so no subclass can override this property again.
        /// </summary>
        protected sealed override Expression<Func<PackagingMaterialAllocation, object>>[] SearchFields {
            get; init;
        }
        public DBPackagingMaterialAllocationRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
