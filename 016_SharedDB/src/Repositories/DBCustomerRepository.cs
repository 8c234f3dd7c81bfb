using Shared.Common.Entities;
using Shared.Common.Entities.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

/// <summary>
/// Customer repository with a CustomerFilter type but no filter override here.
/// </summary>
public class DBCustomerRepository 
    : DBBaseEntityRepository<Customer, CustomerFilter>, ICustomerRepository
{
    /// <summary>
    /// Search text is matched against code, VAT number and name.
    /// </summary>
    protected sealed override Expression<Func<Customer, object>>[] SearchFields { get; init; } =
    [
        c => c.Code,
        c => c.VatNumber,
        c => c.Name
    ];

    public DBCustomerRepository(
        AppDbContext dbContext) : base(dbContext)
    {
        // Set in the constructor, so customers default to ascending name order.
        DefaultOrder =
        [
            new OrderCriterion<Customer>(c => c.Name, SortDirection.Asc)
        ];
    }

    protected override IQueryable<Customer> ApplyFilters(IQueryable<Customer> query, CustomerFilter filter)
    {
        if (filter?.IsActive != null)
            query = query.Where(c => c.IsActive == filter.IsActive);

        return query;
    }
}
