/*
 * Declares the asynchronous contract for mappings between products and handling unit types. It
 * covers lookup by id, searched and filtered listing, change tracking, paging, and add, update and
 * delete.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IProductHandlingUnitTypeMappingService
{
    Task<ProductHandlingUnitTypeMapping> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(
        string? search = null,
        ProductHandlingUnitTypeMappingFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging takes an optional search string but, unlike GetAllAsync, no
    /// ProductHandlingUnitTypeMappingFilter.
    /// </summary>
    Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    /// <summary>
    /// Returns a bool; AddAsync and UpdateAsync return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping entity);
    Task<Guid> AddAsync(ProductHandlingUnitTypeMapping entity);
    Task<Guid> UpdateAsync(ProductHandlingUnitTypeMapping entity);
}
