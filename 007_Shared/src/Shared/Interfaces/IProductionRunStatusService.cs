/*
 * Lists production run statuses, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductionRunStatusService
{
    Task<List<ProductionRunStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
