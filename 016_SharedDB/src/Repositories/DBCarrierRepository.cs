/*
 * Carrier repository that sets its search fields and an ascending Name default order in the
 * constructor, and narrows queries through a CarrierFilter. ApplyFilters returns the query
 * unchanged when the filter is null or has no IsActive value.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCarrierRepository 
    : DBBaseEntityRepository<Carrier, CarrierFilter>, ICarrierRepository
{
    public DBCarrierRepository(
        AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.VatNumber,
            c => c.Name
        ];

        DefaultOrder =
        [
            new OrderCriterion<Carrier>(c => c.Name, SortDirection.Asc)
        ];
    }

    protected override IQueryable<Carrier> ApplyFilters(IQueryable<Carrier> query, CarrierFilter filter)
    {
        if (filter is not null)
        {
            // IsActive is tri-state: null skips the condition, while true or false keeps only
            // carriers whose flag matches exactly.
            if (filter.IsActive.HasValue) query = query.Where(p => p.IsActive == filter.IsActive);
        }

        return query;
    }
}
