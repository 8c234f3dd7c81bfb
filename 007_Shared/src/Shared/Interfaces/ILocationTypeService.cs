/*
 * Declares read-only asynchronous access to location types: by id, as a full list, or those
 * updated since a given time.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ILocationTypeService
{
    Task<LocationType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
