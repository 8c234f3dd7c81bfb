/*
 * Filtered product repository adding single-result lookups, either by a packaging GTIN alone or by
 * a supplier id paired with that supplier's reference or GTIN.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;


public interface IProductRepository : IBaseEntityRepository<Product, ProductFilter>
{
    Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
    Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null);
}
