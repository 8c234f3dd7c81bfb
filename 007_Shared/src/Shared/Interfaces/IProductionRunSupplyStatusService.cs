/*
 * Lists production run supply statuses, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductionRunSupplyStatusService
{
    Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
