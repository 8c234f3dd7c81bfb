/*
 * Declares the asynchronous contract for pack specs. It covers lookup by id or code, full and
 * changed-since listing, paging with optional search, ordered navigation, and add, update, save
 * and delete.
 */
using Shared.Common.Entities;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IPackSpecService
{
    Task<PackSpec> FindByIdAsync(Guid id, string[]? includes = null);
    Task<PackSpec> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<PackSpec>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    /// <summary>
    /// The four navigation methods take an optional list of OrderCriterion for PackSpec and return
    /// nullable results. Next and previous also take the current pack spec id.
    /// </summary>
    Task<PackSpec?> GetFirstAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> GetLastAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(PackSpec packSpec);
    Task<Guid> UpdateAsync(PackSpec packSpec);
    Task<Guid> SaveAsync(PackSpec packSpec);
    /// <summary>
    /// Returns a bool, where the other write methods return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(PackSpec packSpec);
}
