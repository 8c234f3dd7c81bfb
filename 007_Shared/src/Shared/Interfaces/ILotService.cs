/*
 * Declares asynchronous access to lots: lookup by id or by a set of ids, filtered listing, paging,
 * change tracking, a last-updated timestamp query, single saves and batch synchronisation.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;

namespace Shared.Interfaces;

public interface ILotService
{
    Task<Lot> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Lot>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<List<Lot>> GetAllAsync(
        string? search = null,
        LotFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable DateTime and takes the same LotFilter that GetUpdatedSinceAsync uses.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(
        LotFilter? filter = null,
        bool includeDeleted = false);
    Task<List<Lot>> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Unlike GetAllAsync, paging takes no LotFilter.
    /// </summary>
    Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Guid> SaveAsync(Lot lot);
    Task<List<Lot>> SyncManyAsync(List<Lot> lots);
}
