/*
 * Declares lookup, paging, navigation and persistence for TerminalTemplate records. The one
 * single-record lookup goes by id, and GetUpdatedSinceAsync takes a DateTime cutoff. GetFirst,
 * GetLast, GetNext and GetPrevious share an optional OrderCriterion list, and Next and Previous
 * step from a current id. Add, Update and Save each return a Guid, and Delete takes the template
 * itself and returns a bool.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface ITerminalTemplateService
{
    Task<TerminalTemplate?> FindByIdAsync(Guid id, string[]? includes = null);

    Task<List<TerminalTemplate>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalTemplate>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Paging takes a page number, a page size and an optional search string, but no filter object.
    /// </summary>
    Task<PaginatedResult<TerminalTemplate>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);

    Task<TerminalTemplate?> GetFirstAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> GetLastAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> AddAsync(TerminalTemplate terminalTemplate);
    Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate);
    Task<Guid> SaveAsync(TerminalTemplate terminalTemplate);

    Task<bool> DeleteAsync(TerminalTemplate terminalTemplate);
}
