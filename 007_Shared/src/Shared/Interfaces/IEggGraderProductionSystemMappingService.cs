/*
 * Defines asynchronous operations on mappings between egg graders and production systems. These
 * cover lookup by id, listing all or by grader, change tracking by timestamp, and separate add,
 * update and delete calls.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggGraderProductionSystemMappingService
{
    Task<EggGraderProductionSystemMapping> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggGraderProductionSystemMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    /// <summary>
    /// Takes a timestamp and, like GetAllAsync, a flag that adds deleted records when set.
    /// </summary>
    Task<List<EggGraderProductionSystemMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<Guid> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    /// <summary>
    /// Reports its outcome as a bool rather than an id.
    /// </summary>
    Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
}
