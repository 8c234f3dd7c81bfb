/*
 * Declares asynchronous operations on mappings between products and egg sizes. These cover
 * searched and filtered listing, change tracking, lookup by id or product id, and separate add,
 * update and delete.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IProductEggSizeMappingService
{
    Task<List<ProductEggSizeMapping>> GetAllAsync(
        string? search = null,
        ProductEggSizeMappingFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<ProductEggSizeMapping> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null);
    /// <summary>
    /// Add and update return a Guid, while delete returns a bool.
    /// </summary>
    Task<Guid> AddAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<Guid> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);
}
