/*
 * Reads trade lots as a list, as a page, or singly by id or code, and saves them.
 */
using Shared.Common;
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITradeLotService
{
    Task<List<TradeLot>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TradeLot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<TradeLot?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<TradeLot?> FindByCodeAsync(string code, string[]? includes = null);
    /// <summary>
    /// Saving is the only write member, and it returns a Guid.
    /// </summary>
    Task<Guid> SaveAsync(TradeLot tradeLot);
}
