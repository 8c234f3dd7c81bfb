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

    /// <summary>
    /// Each set criterion narrows the query; a supplier supplies eggs when one of its product types
    /// is the raw egg type; a pending request is a confirmed supplier order (RF), as the order search
    /// lists them.
    /// </summary>
    protected override IQueryable<Supplier> ApplyFilters(IQueryable<Supplier> query, SupplierFilter filter)
    {
        if (filter is null) return query;

        if (filter.IsActive != null)
            query = query.Where(s => s.IsActive == filter.IsActive);

        if (filter.SuppliesEggs != null)
            query = query.Where(s => s.SupplierProductTypes!.Any(spt => spt.ProductType != null && spt.ProductType.Code == "rawegg") == filter.SuppliesEggs);

        if (filter.ProductTypeIds != null)
            query = query.Where(s => s.SupplierProductTypes!.Any(spt => spt.ProductTypeId != null && filter.ProductTypeIds.Contains(spt.ProductTypeId.Value)));

        if (filter.HasEggProducerSites != null)
            query = query.Where(s => s.EggProducerSites!.Any() == filter.HasEggProducerSites);

        if (filter.HasPendingRequests != null)
            query = query.Where(s => _dbContext.Set<Document>().Any(d => d.SupplierId == s.Id && d.DocumentTypeId == DocumentType.RFId && d.DocumentStatusId == DocumentStatus.ConfirmedId) == filter.HasPendingRequests);

        return query;
    }
}
