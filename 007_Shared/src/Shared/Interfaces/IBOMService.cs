/*
 * Reads BOM records by id, by product or all at once, and adds, updates and deletes them; reads
 * take an optional includes array.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IBOMService
{
    Task<BOM?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<BOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null);
    Task<Guid> AddAsync(BOM bom);
    Task<Guid> UpdateAsync(BOM bom);
    Task<bool> DeleteAsync(BOM bom);
}
