/*
 * Declares one query returning all product types, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductTypeService
{
    Task<List<ProductType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);

}
