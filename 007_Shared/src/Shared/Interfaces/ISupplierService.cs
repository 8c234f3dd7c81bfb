/*
 * Declares lookup, filtering, paging, navigation and persistence for Supplier records. GetAllAsync
 * and GetPaginatedAsync both accept a search string and a SupplierFilter, while the First, Last,
 * Next and Previous lookups take only an optional OrderCriterion list and a current id where
 * needed. Only SaveAsync and SaveManyAsync write records; there is no separate AddAsync or
 * UpdateAsync.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ISupplierService
{
    Task<Supplier?> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Supplier?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Supplier>> GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? filter = null, string[]? includes = null);

    Task<Supplier?> GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> SaveAsync(Supplier supplier);
    /// <summary>
    /// Takes a list of suppliers and returns one SaveManyResult rather than a Guid per supplier.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Supplier> suppliers);

    Task<bool> DeleteAsync(Supplier supplier);
}
