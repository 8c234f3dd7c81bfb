/*
 * Declares read-only asynchronous access to egg production systems, either all of them or those
 * updated since a given time, with deleted records left out unless the flag is set.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggProductionSystemService
{
    Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
