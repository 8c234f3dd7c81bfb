/*
 * Declares lookup, paging, navigation and persistence for Series records. A lookup goes by id or
 * by code, and GetUpdatedSinceAsync takes a DateTime cutoff. GetFirst, GetLast, GetNext and
 * GetPrevious share an optional list of OrderCriterion, so stepping through records follows an
 * order the caller chooses, and GetNext and GetPrevious start from a current id. Add, Update and
 * Save each return a Guid.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ISeriesService
{
    Task<Series?> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Series?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Series>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);

    Task<Series?> GetFirstAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    Task<Series?> GetLastAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    Task<Series?> GetNextAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    Task<Series?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> AddAsync(Series series);
    Task<Guid> UpdateAsync(Series series);
    Task<Guid> SaveAsync(Series series);

    /// <summary>
    /// Takes the whole Series rather than its id and returns a bool.
    /// </summary>
    Task<bool> DeleteAsync(Series series);
}
