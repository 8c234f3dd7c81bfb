/*
 * Declares lookup, filtering, paging, navigation and persistence for Terminal records. A lookup
 * goes by id or by code, GetAllAsync and GetPaginatedAsync take a search string and a
 * TerminalFilter, and GetUpdatedSinceAsync takes a DateTime cutoff. The First, Last, Next and
 * Previous lookups share an optional OrderCriterion list, and Next and Previous step from a
 * current id. Add, Update and Save each return a Guid, while Delete takes the entity and returns a
 * bool.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ITerminalService
{
    Task<Terminal?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Terminal?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Terminal>> GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Selects terminals by the code of their terminal type and returns a list, not a single
    /// result.
    /// </summary>
    Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null);

    Task<Terminal?> GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> AddAsync(Terminal terminal);
    Task<Guid> UpdateAsync(Terminal terminal);
    Task<Guid> SaveAsync(Terminal terminal);

    Task<bool> DeleteAsync(Terminal terminal);
}
