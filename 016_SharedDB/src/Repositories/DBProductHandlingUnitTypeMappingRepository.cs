/*
 * Repository for ProductHandlingUnitTypeMapping that filters mappings by product and by handling
 * unit type. Its constructor leaves SearchFields as the base class sets it.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for ProductHandlingUnitTypeMapping
    public class DBProductHandlingUnitTypeMappingRepository : DBBaseEntityRepository<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingFilter>, IProductHandlingUnitTypeMappingRepository
    {
        public DBProductHandlingUnitTypeMappingRepository(AppDbContext dbContext)
            : base(dbContext)
        {}
        protected override IQueryable<ProductHandlingUnitTypeMapping> ApplyFilters(IQueryable<ProductHandlingUnitTypeMapping> query, ProductHandlingUnitTypeMappingFilter filter)
        {
            // A null filter returns every mapping. Each filter field that has a value adds its own
            // condition, so setting both ProductId and HandlingUnitTypeId returns only the rows
            // that match both values.
            if (filter == null) return query;
            // ProductId
            if (filter.ProductId.HasValue) query = query.Where(p => p.ProductId == filter.ProductId);

            // HandlingUnitTypeId
            if (filter.HandlingUnitTypeId.HasValue) query = query.Where(p => p.HandlingUnitTypeId == filter.HandlingUnitTypeId);

            return query;
        }
    }
}
