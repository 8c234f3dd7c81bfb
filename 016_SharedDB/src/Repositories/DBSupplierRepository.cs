using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBSupplierRepository : DBBaseEntityRepository<Supplier, SupplierFilter>,
    ISupplierRepository
{
    /// <summary>
    /// Suppliers can be found by VAT number, name or any part of the address, and are listed by
    /// name.
    /// </summary>
    public DBSupplierRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            s => s.VatNumber,
            s => s.Name,
            s => s.Address,
            s => s.City,
            s => s.PostalCode
        ];

        DefaultOrder = [new OrderCriterion<Supplier>(s => s.Name, SortDirection.Asc)];
    }
}
