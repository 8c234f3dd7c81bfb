/*
 * Declares product data operations: lookups by id and several codes, filtered lists, paging,
 * navigation to the first, last, next and previous product under given sort criteria, and add,
 * update, save and delete. Two default interface methods build ProductFilter queries for active
 * raw-egg products of one egg production system and run them through GetAllAsync, so
 * implementations inherit them unless they supply their own.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IProductService
{
    Task<Product> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<Product> FindByReferenceAsync(string reference, string[] includes = null);
    Task<Product> FindByBarcodeAsync(string barcode, string[] includes = null);
    Task<Product> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[] includes = null);
    Task<Product> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[] includes = null);
    Task<Product> FindByPackagingGTINAsync(string gtin, string[] includes = null);
    Task<List<Product>> GetAllAsync(string search = null, ProductFilter? filter = null, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Product>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, ProductFilter? filter = null, string[] includes = null);
    Task<Product> GetFirstAsync(List<OrderCriterion<Product>> orderCriteria = null, string[] includes = null);
    Task<Product> GetLastAsync(List<OrderCriterion<Product>> orderCriteria = null, string[] includes = null);
    Task<Product> GetNextAsync(Guid currentId, List<OrderCriterion<Product>> orderCriteria = null, string[] includes = null);
    Task<Product> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(Product product);
    Task<Guid> UpdateAsync(Product product);
    Task<Guid> SaveAsync(Product product);
    Task<SaveManyResult> SaveManyAsync(List<Product> product);
    Task<bool> DeleteAsync(Product product);

    /// <summary>
    /// Busca o produto de classificação de ovo cru (RawEgg) associado a uma usina e um defeito.
    /// Não existe unicidade garantida, retorna o primeiro encontrado.
    /// </summary>
    async Task<Product?> FindRawEggProductWithDefectAsync(Guid eggProductionSystemId, Guid eggDefectId, string[] includes = null)
    {
        // Requires active products of the raw-egg type for this production system that carry
        // exactly this defect; each id list holds one entry.
        var filter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = [eggProductionSystemId],
            EggDefectId = eggDefectId,
            ProductTypeIds = [ProductType.RawEggId]
        };

        // includeDeleted false keeps deleted products out in addition to the IsActive condition.
        var products = await GetAllAsync(filter: filter, includes: includes, includeDeleted: false);
        // Returns null when nothing matches; with several matches, the result depends on the order
        // GetAllAsync returns.
        return products.FirstOrDefault();
    }
    
    /// <summary>
    /// Filters only by active state, production system and raw-egg type; no EggDefectId is set, so
    /// products are returned whatever their defect.
    /// </summary>
    async Task<List<Product>> GetRawEggProductsWithDefectAsync(Guid eggProductionSystemId, string[] includes = null)
    {
        var filter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = [eggProductionSystemId],
            ProductTypeIds = [ProductType.RawEggId],
        };

        var products = await GetAllAsync(filter: filter, includes: includes, includeDeleted: false);
        return products;
    }
}
