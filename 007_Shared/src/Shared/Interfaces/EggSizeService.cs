/*
 * Declares the asynchronous contract for reading and saving egg sizes. It covers lookup by id,
 * full and paged listing, and first, last, next and previous navigation over an ordering that the
 * caller supplies.
 */
using Shared.Common.Entities;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IEggSizeService
{
    Task<EggSize> FindByIdAsync(Guid eggSizeId, string[]? includes = null);
    Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    /// <summary>
    /// The navigation methods return a nullable EggSize, while FindByIdAsync does not, so callers
    /// must handle an absent result here.
    /// </summary>
    Task<EggSize?> GetFirstAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> GetLastAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> SaveAsync(EggSize eggSize);
}
