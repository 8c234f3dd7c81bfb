/*
 * Customer repository whose ApplyFilters narrows queries by the active flag and by whether the
 * customer has pending orders. The pending check is a correlated subquery over the Document set of
 * the same context. The search fields are fixed at initialisation, and the default Name order is
 * set in the constructor.
 */
using Shared.Common.Entities;
using Shared.Common.Entities.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

/// <summary>
/// Customer repository, narrowed by CustomerFilter.
/// </summary>
public class DBCustomerRepository 
    : DBBaseEntityRepository<Customer, CustomerFilter>, ICustomerRepository
{
    protected sealed override Expression<Func<Customer, object>>[] SearchFields { get; init; } =
    [
        c => c.Code,
        c => c.VatNumber,
        c => c.Name
    ];

    public DBCustomerRepository(
        AppDbContext dbContext) : base(dbContext)
    {
        DefaultOrder =
        [
            new OrderCriterion<Customer>(c => c.Name, SortDirection.Asc)
        ];
    }

    /// <summary>
    /// A pending order is a confirmed customer order (EC), as the order search lists them.
    /// </summary>
    protected override IQueryable<Customer> ApplyFilters(IQueryable<Customer> query, CustomerFilter filter)
    {
        // The null-conditional check means that a null filter, or a null IsActive, leaves the
        // query untouched.
        if (filter?.IsActive != null)
            query = query.Where(c => c.IsActive == filter.IsActive);

        // Any(...) is compared with the flag, so true keeps customers with at least one confirmed
        // EC document and false keeps those with none. For example, a customer whose only EC
        // document is unconfirmed passes only when the flag is false.
        if (filter?.HasPendingOrders != null)
            query = query.Where(c => _dbContext.Set<Document>().Any(d => d.CustomerId == c.Id && d.DocumentTypeId == DocumentType.ECId && d.DocumentStatusId == DocumentStatus.ConfirmedId) == filter.HasPendingOrders);

        return query;
    }
}
