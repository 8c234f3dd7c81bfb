/*
 * Customer data access covers lookups by id, code or VAT number, rows by a since-time, filtered
 * and paged lists, ordered navigation, and single add, update, save and delete. Reads take an
 * optional includes array naming related data to load.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ICustomerService
{
    Task<Customer?> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Customer?> FindByCodeAsync(string code, string[]? includes = null);
    Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    Task<List<Customer>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Customer>> GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
	Task<PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// This second paging form takes order criteria in place of a CustomerFilter.
    /// </summary>
    Task<PaginatedResult<Customer>> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Steps from the current id, so pass the same order criteria as the matching First or Last
    /// call.
    /// </summary>
    Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Customer customer);
    Task<Guid> UpdateAsync(Customer customer);
    Task<Guid> SaveAsync(Customer customer);
    /// <summary>
    /// Saves a whole list in one call and reports the outcome as one SaveManyResult rather than a
    /// Guid per row.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Customer> customers);
	Task<bool> DeleteAsync(Customer customer);
}
