/*
 * Driver data access covers lookups by id or code, full and since-time lists, a paged list with
 * search text, ordered navigation, and add, update, save, delete and bulk save. Reads take an
 * optional includes array of related data to load.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IDriverService
{
    Task<Driver?> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Driver?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
	Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
	Task<Driver?> GetFirstAsync(List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
	Task<Driver?> GetLastAsync(List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
	/// <summary>
	/// Steps from the current id using the given order criteria, so keep them the same as for First
	/// or Last.
	/// </summary>
	Task<Driver?> GetNextAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
	Task<Driver?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
	Task<Guid> AddAsync(Driver driver);
    Task<Guid> UpdateAsync(Driver driver);
    Task<Guid> SaveAsync(Driver driver);
    Task<bool> DeleteAsync(Driver driver);
    Task<SaveManyResult> SaveManyAsync(List<Driver> drivers);
}
