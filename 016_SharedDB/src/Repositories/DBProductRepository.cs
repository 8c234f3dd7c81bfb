/*
 * Product lookups and filtering on top of the generic entity repository. The constructor sets the
 * free-text search fields (Name, GTIN, Reference) and a default ascending Reference sort. Three
 * lookups find one product through its supplier links or packagings; each queries without change
 * tracking, returns null when nothing matches, and only then loads any requested navigations
 * through LoadIncludes. ApplyFilters narrows a product query from a ProductFilter, adding one AND
 * condition for each filter property that is set.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Util;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBProductRepository : DBBaseEntityRepository<Product, ProductFilter>, IProductRepository
{
    public DBProductRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [c => c.Name, c => c.GTIN, c => c.Reference];
        DefaultOrder = [new OrderCriterion<Product>(p => p.Reference, SortDirection.Asc)];
    }

    public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string?[]? includes = null)
    {
        // The query has no ordering, so if several products share this supplier reference, which
        // one comes back is not fixed. AsNoTracking means later edits to the result are not
        // tracked by this context.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductSuppliers.Any(ps => ps.SupplierId == supplierId && ps.SupplierReference == reference))
            .FirstOrDefaultAsync();

        if (result is null)
        {
            return null;
        }

        // Includes load in a separate step after the product is found. A non-null but empty array
        // still calls LoadIncludes.
        if (includes is not null)
        {
            await LoadIncludes(result, includes);
        }

        return result;
    }

    public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string?[]? includes = null)
    {
        // The stored GTIN is left-padded to 14 digits by prepending 14 zeros and keeping the last
        // 14 characters, a form the database can evaluate. The input is padded with PadLeft. For
        // example, a stored "4006381333931" becomes "04006381333931" and matches an input of
        // "4006381333931". An input longer than 14 characters is not shortened, so it cannot
        // match.
        var zeros14 = new string('0', 14);

        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductSuppliers.Any(ps => ps.SupplierId == supplierId && (zeros14 + ps.GTIN).Substring((zeros14 + ps.GTIN).Length - 14, 14) == gtin.PadLeft(14, '0')))
            .FirstOrDefaultAsync();

        if (result is null)
        {
            return null;
        }

        if (includes is not null)
        {
            await LoadIncludes(result, includes);
        }

        return result;
    }

    public async Task<Product?> FindByPackagingGTINAsync(string gtin, string?[]? includes = null)
    {
        // Unlike the supplier lookup, the packaging GTIN must match exactly, with no zero padding.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductPackagings.Any(ps => ps.GTIN == gtin))
            .FirstOrDefaultAsync();

        if (result is null)
        {
            return null;
        }

        if (includes is not null)
        {
            await LoadIncludes(result, includes);
        }

        return result;
    }

    protected override IQueryable<Product> ApplyFilters(IQueryable<Product> query, ProductFilter? filter)
    {
        if (filter is null)
        {
            return query;
        }

        // A non-null but empty Ids list matches no products. ExcludedIds, by contrast, is skipped
        // when it is empty.
        if (filter.Ids is not null)
        {
            query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));
        }

        if (filter.IsActive.HasValue)
            query = query.Where(p => p.IsActive == filter.IsActive);

        if (filter.EggGradeId.HasValue)
            query = query.Where(p => p.EggGradeId == filter.EggGradeId);

        if (filter.EggDefectId.HasValue)
            query = query.Where(p => p.EggDefectId == filter.EggDefectId);

        if (filter.EggProductionSystemIds is not null)
        {
            query = query.Where(p => p.EggProductionSystemId != null && filter.EggProductionSystemIds.Contains(p.EggProductionSystemId.Value));
        }

        if (filter.ProductTypeIds is not null)
        {
            query = query.Where(p => p.ProductTypeId != null && filter.ProductTypeIds.Contains(p.ProductTypeId.Value));
        }

        if (filter.HasBOM.HasValue)
        {
            query = filter.HasBOM.Value
                ? query.Where(p => p.BOMs.Any())
                : query.Where(p => !p.BOMs.Any());
        }

        if (filter.HasOperationalUOM.HasValue)
        {
            query = filter.HasOperationalUOM.Value
                ? query.Where(p => p.OperationalUOMId != null)
                : query.Where(p => p.OperationalUOMId == null);
        }

        if (filter.HasProductPackaging.HasValue)
        {
            query = filter.HasProductPackaging.Value
                ? query.Where(p => p.ProductPackagings.Any())
                : query.Where(p => !p.ProductPackagings.Any());
        }

        if (filter.HasGtin.HasValue)
        {
            // A GTIN that is only whitespace counts as no GTIN.
            query = filter.HasGtin.Value
                ? query.Where(p => !string.IsNullOrWhiteSpace(p.GTIN))
                : query.Where(p => string.IsNullOrWhiteSpace(p.GTIN));
        }

        if (filter.HasStock.HasValue)
        {
            // Stock is known only from the inventory's current-stock query. Products whose total
            // stock is zero or negative count as having none.
            var productIdsWithStock = InventoryQueryUtil.CurrentStockByProductQuery(_dbContext).Where(s => s.TotalStock > 0).Select(s => s.ProductId);

            // Both branches require a non-null Id, so a product without an Id fails either
            // HasStock filter.
            query = filter.HasStock.Value
                ? query.Where(p => p.Id != null && productIdsWithStock.Contains(p.Id.Value))
                : query.Where(p => p.Id != null && !productIdsWithStock.Contains(p.Id.Value));
        }

        if (filter.ExcludedIds is not null && filter.ExcludedIds.Any())
        {
            query = query.Where(p => p.Id != null && !filter.ExcludedIds.Contains(p.Id.Value));
        }

        if (filter.CanBePurchased.HasValue)
        {
            query = query.Where(p => p.CanBePurchased == filter.CanBePurchased.Value);
        }

        if (filter.CanBeSold.HasValue)
        {
            query = query.Where(p => p.CanBeSold == filter.CanBeSold.Value);
        }

        // HasDefect only checks whether EggDefectId is set. The EggDefectId filter above can also
        // narrow the query to one specific defect.
        if (filter.HasDefect.HasValue)
        {
            query = filter.HasDefect.Value
                ? query.Where(p => p.EggDefectId != null)
                : query.Where(p => p.EggDefectId == null);
        }

        return query;
    }
}
