/*
 * Repository for ProductionBatch with no search selectors, whose ApplyFilters narrows batches by
 * production day and by trade lot code.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    // Repository implementation for ProductionBatch
    public class DBProductionBatchRepository : DBBaseEntityRepository<ProductionBatch, ProductionBatchFilter>, IProductionBatchRepository
    {
        public DBProductionBatchRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields = [];
        }

        protected override IQueryable<ProductionBatch> ApplyFilters(IQueryable<ProductionBatch> query, ProductionBatchFilter filter)
        {
            // A null filter is swapped for a new one so the property reads below cannot throw.
            filter ??= new ProductionBatchFilter();

            if (filter.ProductionDate.HasValue)
            {
                // Only the date parts are compared, so any time on the filter's day matches.
                query = query.Where(p => p.ProductionDate.Date == filter.ProductionDate.Value.Date);
            }

            // The input is trimmed but the stored value is not: a filter of " T1 " matches "T1"
            // but not " T1 ".
            var tradeLotCode = filter.TradeLotCode?.Trim();
            if (!string.IsNullOrWhiteSpace(tradeLotCode))
            {
                query = query.Where(p => p.TradeLotCode == tradeLotCode);
            }

            return query;
        }
    }
}
