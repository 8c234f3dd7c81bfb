/*
 * Declares the asynchronous contract for handling unit types. It covers lookup by id, full and
 * changed-since listing, paging with optional search, ordered navigation, and add, update, save
 * and delete.
 */
using Shared.Common.Entities;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IHandlingUnitTypeService
{
    Task<HandlingUnitType> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<List<HandlingUnitType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Takes a page number and page size and returns a PaginatedResult; the search text is
    /// optional.
    /// </summary>
    Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    /// <summary>
    /// Returns a bool, while AddAsync, UpdateAsync and SaveAsync return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(HandlingUnitType entity);
    /// <summary>
    /// GetFirstAsync and GetLastAsync take an optional list of OrderCriterion for HandlingUnitType
    /// and return nullable results.
    /// </summary>
    Task<HandlingUnitType?> GetFirstAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> GetLastAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(HandlingUnitType entity);
    Task<Guid> UpdateAsync(HandlingUnitType entity);
    Task<Guid> SaveAsync(HandlingUnitType entity);
}
