/*
 * Declares listing of pack spec levels, either all of them or those belonging to one pack spec id.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IPackSpecLevelService
{
    Task<List<PackSpecLevel>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpecLevel>> GetByPackSpecIdAsync(Guid packSpecId, string[]? includes = null);
}
