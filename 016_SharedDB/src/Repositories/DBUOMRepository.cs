/*
 * Repository for UOM entities over the shared AppDbContext. The constructor sets Name as the only
 * search field and ascending Name as the default order. ApplyFilters narrows a query by whichever
 * optional UomFilter fields are set.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBUOMRepository : DBBaseEntityRepository<UOM, UomFilter>, IUOMRepository
{
    public DBUOMRepository(AppDbContext dbContext)
        : base(dbContext)
    {
        SearchFields = new Expression<Func<UOM, object>>[]
        {
            c => c.Name,
        };

        DefaultOrder = new List<OrderCriterion<UOM>>
        {
            new OrderCriterion<UOM>(c => c.Name,SortDirection.Asc)
        };
    }

    protected override IQueryable<UOM> ApplyFilters(IQueryable<UOM> query, UomFilter filter)
    {
        // A null filter becomes an empty one, so no condition is added and the query comes back
        // unchanged.
        filter ??= new UomFilter();
        if (filter.IsActive.HasValue)
        {
            query = query.Where(p => p.IsActive == filter.IsActive);
        }
        if (filter.UomType.HasValue)
        {
            query = query.Where(p => p.UomType == filter.UomType);
        }
        // A null or empty exclusion list adds no clause at all.
        if (filter.ExcludedIds != null && filter.ExcludedIds.Any())
        {
            // Each set field adds another Where, so the conditions combine as AND.
            query = query.Where(p => !filter.ExcludedIds.Contains(p.Id.Value));
        }
        return query;
    }
}
