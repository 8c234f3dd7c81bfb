/*
 * Lists production states, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductionStateService
{
    Task<List<ProductionState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
