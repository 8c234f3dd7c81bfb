/*
 * Lists all egg grades, with deleted ones only when asked.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggGradeService
{
    Task<List<EggGrade>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
