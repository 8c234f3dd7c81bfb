/*
 * Lists all egg defects, with deleted ones only when asked.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggDefectService
{
    Task<List<EggDefect>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
