/*
 * Carrier data access covers lookups by id, code or VAT number, rows by a since-time, filtered and
 * paged lists, ordered first, last, next and previous navigation, and add, update, save and
 * delete. Most reads take an optional includes array naming related data to load.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ICarrierService
{
    Task<Carrier?> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null);
    Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    Task<List<Carrier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Carrier>> GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// This second paging form takes order criteria in place of a CarrierFilter.
    /// </summary>
    Task<PaginatedResult<Carrier>> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous step from the current id, so pass the same order criteria used for First
    /// and Last to keep the stepping consistent.
    /// </summary>
    Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Carrier carrier);
    Task<Guid> UpdateAsync(Carrier carrier);
    Task<Guid> SaveAsync(Carrier carrier);
    Task<bool> DeleteAsync(Carrier carrier);
}
