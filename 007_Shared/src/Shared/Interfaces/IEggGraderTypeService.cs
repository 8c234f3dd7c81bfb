/*
 * Declares read-only asynchronous access to egg grader types: by id, as a full list, or those
 * updated since a given time, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggGraderTypeService
{
    Task<EggGraderType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggGraderType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
