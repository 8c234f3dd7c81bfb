/*
 * Declares the asynchronous contract for locations. It covers lookup by id, virtual locations for
 * an egg grader, searched and filtered listing, change tracking, paging, ordered navigation and
 * writes.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ILocationService
{
    Task<Location> FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// Takes an egg grader id and returns a list of locations.
    /// </summary>
    Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<Location>> GetAllAsync(
        string? search = null,
        LocationFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    /// <summary>
    /// Takes no LocationFilter, unlike GetAllAsync and GetPaginatedAsync.
    /// </summary>
    Task<List<Location>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false);
    Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null);
    Task<Location?> GetFirstAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    Task<Location?> GetLastAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous take the current location id plus optional order criteria and may return
    /// null.
    /// </summary>
    Task<Location?> GetNextAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    Task<Location?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Location location);
    Task<Guid> UpdateAsync(Location location);
    Task<Guid> SaveAsync(Location location);
    /// <summary>
    /// Returns a bool; AddAsync, UpdateAsync and SaveAsync return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(Location location);
}
