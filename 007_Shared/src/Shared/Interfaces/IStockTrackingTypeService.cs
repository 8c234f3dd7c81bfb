/*
 * Reads stock tracking types, either one by id with a nullable result or all of them.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IStockTrackingTypeService
{
    Task<StockTrackingType?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<StockTrackingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
