/*
 * Declares read access to packaging material types, either by id or as a full list.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IPackagingMaterialTypeService
{
    Task<PackagingMaterialType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<PackagingMaterialType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
