/*
 * Repository for ProductEggSizeMapping whose ApplyFilters narrows mappings by product, by egg
 * size, or by both. It sets no search selectors.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for ProductEggSizeMapping
    public class DBProductEggSizeMappingRepository : DBBaseEntityRepository<ProductEggSizeMapping, ProductEggSizeMappingFilter>, IProductEggSizeMappingRepository
    {
        public DBProductEggSizeMappingRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }
        protected override IQueryable<ProductEggSizeMapping> ApplyFilters(IQueryable<ProductEggSizeMapping> query, ProductEggSizeMappingFilter filter)
        {
            // A null filter returns the query unchanged. Each Id is applied only when it has a
            // value, so setting both returns only the mapping rows that carry that product and
            // that egg size.
            if (filter == null) return query;
            // ProductId
            if (filter.ProductId.HasValue) query = query.Where(p => p.ProductId == filter.ProductId);

            // EggSizeId
            if (filter.EggSizeId.HasValue) query = query.Where(p => p.EggSizeId == filter.EggSizeId);

            return query;
        }
    }
}
