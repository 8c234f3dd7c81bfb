/*
 * Declares listing of pack spec products, either all of them or those for a single product id.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IPackSpecProductService
{
    Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null);
}
