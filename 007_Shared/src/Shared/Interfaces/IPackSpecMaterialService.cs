/*
 * Declares one query returning all pack spec materials, optionally with deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IPackSpecMaterialService
{
    Task<List<PackSpecMaterial>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
