using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

/// <summary>
/// Service interface for egg grader operations
/// </summary>
public interface IEggGraderService
{
    /// <summary>
    /// Find egg grader by ID
    /// </summary>
    Task<EggGrader> FindByIdAsync(Guid id, string[] includes = null);

    /// <summary>
    /// Find egg grader by code
    /// </summary>
    Task<EggGrader> FindByCodeAsync(string code, string[] includes = null);

    /// <summary>
    /// Find egg grader by ID or code
    /// </summary>
    public async Task<EggGrader> FindEggGraderByIdOrCode(string idOrCode)
    {
        // Implementers inherit this default interface body unless they override it. Callers can
        // reach it only through an IEggGraderService reference.
        EggGrader eggGrader = null;

        // Input that parses as a Guid is tried as an Id first. Any other input skips straight to
        // the code lookup.
        if (Guid.TryParse(idOrCode, out var guid))
        {
            eggGrader = await FindByIdAsync(guid);
        }

        // Also runs when a Guid-shaped value matched no Id. A code that happens to look like a
        // Guid still resolves.
        if (eggGrader == null)
        {
            eggGrader = await FindByCodeAsync(idOrCode);
        }

        // If neither lookup matches, this returns whatever FindByCodeAsync returned.
        return eggGrader;
    }

    /// <summary>
    /// Get all egg graders
    /// </summary>
    Task<List<EggGrader>> GetAllAsync(string search = null, EggGraderFilter filter = null,
        string[] includes = null, bool includeDeleted = false);

    /// <summary>
    /// Get paginated egg graders
    /// </summary>
    Task<PaginatedResult<EggGrader>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string search = null,
        EggGraderFilter filter = null,
        string[] includes = null);

    /// <summary>
    /// Get egg graders updated since datetime
    /// </summary>
    Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    /// <summary>
    /// Add a new egg grader
    /// </summary>
    Task<Guid> AddAsync(EggGrader eggGrader);

    /// <summary>
    /// Update an existing egg grader
    /// </summary>
    Task<Guid> UpdateAsync(EggGrader eggGrader);

    /// <summary>
    /// Save egg grader (create or update)
    /// </summary>
    Task<Guid> SaveAsync(EggGrader eggGrader);

    /// <summary>
    /// Delete an egg grader
    /// </summary>
    Task<bool> DeleteAsync(EggGrader eggGrader);

    Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel);
}
