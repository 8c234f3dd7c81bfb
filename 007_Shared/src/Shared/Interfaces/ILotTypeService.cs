/*
 * Declares read-only asynchronous access to lot types: by id, as a full list, or those updated
 * since a given time.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ILotTypeService
{
    Task<LotType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LotType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LotType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
