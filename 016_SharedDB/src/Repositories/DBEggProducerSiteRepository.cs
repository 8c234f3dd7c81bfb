/*
 * Repository for EggProducerSite entities with an EggProducerSiteFilter. It uses Code for search
 * and orders by Code ascending by default. Queries can be narrowed by producer type code, excluded
 * site ids, active flag and a supplier id set with included values, excluded values and a
 * null-matching mode. Every condition added is combined with the earlier ones by successive Where
 * calls.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggProducerSiteRepository : DBBaseEntityRepository<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteRepository
    {
        public DBEggProducerSiteRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Code];
            DefaultOrder = [new(c => c.Code, SortDirection.Ascending)];
        }

        /// <summary>
        /// The supplier set filter keeps sites whose supplier is among the included ones (any
        /// supplier when none is listed and nulls are not asked for) and not among the excluded;
        /// sites without supplier always pass.
        /// </summary>
        protected override IQueryable<EggProducerSite> ApplyFilters(IQueryable<EggProducerSite> query, EggProducerSiteFilter filter)
        {
            // With no filter, every site is returned.
            if (filter is null) return query;

            if (filter.EggProducerTypeCode != null)
                query = query.Where(e => e.EggProducerTypeCode == filter.EggProducerTypeCode);

            // The null-conditional check skips a null or empty list. Once the list is applied,
            // sites whose Id is null are dropped as well, because the predicate requires a value.
            if (filter.ExcludedIds?.Count > 0)
                query = query.Where(e => e.Id != null && !filter.ExcludedIds.Contains(e.Id.Value));

            if (filter.IsActive != null)
                query = query.Where(e => e.IsActive == filter.IsActive);

            // The pattern binds SupplierIdFilter to supplierIds only when it is not null;
            // otherwise supplier filtering is skipped.
            if (filter.SupplierIdFilter is { } supplierIds)
            {
                // Both sets are enumerated once here into lists, and the predicates below use
                // those lists.
                var included = supplierIds.IncludedValues.ToList();
                var excluded = supplierIds.ExcludedValues.ToList();
                // Example: no included values and Nulls set to Include keeps only sites with no
                // supplier, since Contains on an empty list is false for everyone else.
                if (included.Count > 0 || supplierIds.Nulls == NullMatchMode.Include)
                    query = query.Where(e => e.SupplierId == null || included.Contains(e.SupplierId.Value));
                // Example: included {5} and excluded {5} gives the supplier-5 sites a pass on the
                // first predicate and a fail on this one, so only sites without a supplier remain.
                if (excluded.Count > 0)
                    query = query.Where(e => e.SupplierId == null || !excluded.Contains(e.SupplierId.Value));
            }

            return query;
        }
    }
}
