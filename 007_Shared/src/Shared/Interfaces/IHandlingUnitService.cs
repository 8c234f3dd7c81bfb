/*
 * Declares asynchronous access to handling units. It covers lookup by id, label code or a set of
 * ids, filtered and changed-since listing, single saves and batch synchronisation.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IHandlingUnitService
{
    Task<HandlingUnit> FindByIdAsync(Guid handlingUnitId, string[]? includes = null);
    Task<HandlingUnit> FindByLabelCodeAsync(string labelCode, string[]? includes = null);
    Task<List<HandlingUnit>> GetAllAsync(
        string? search = null,
        HandlingUnitFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable DateTime, so callers must handle the case where no value comes back. It
    /// takes the same filter type as GetUpdatedSinceAsync.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(
        HandlingUnitFilter? filter = null,
        bool includeDeleted = false);
    Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(HandlingUnit handlingUnit);
    /// <summary>
    /// Takes a list of handling units and returns a list of handling units.
    /// </summary>
    Task<List<HandlingUnit>> SyncManyAsync(List<HandlingUnit> handlingUnits);
}
