/*
 * Declares the asynchronous contract for employees: lookup by id or code, full, changed-since and
 * paged listing, ordered navigation, and single or batch writes.
 */
using Shared.Common.Entities;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IEmployeeService
{
    Task<Employee> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Employee> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Employee>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Employee?> GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous start from currentId and follow the optional order criteria. Their results
    /// are nullable, so callers must handle no match.
    /// </summary>
    Task<Employee?> GetNextAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Employee employee);
    Task<Guid> UpdateAsync(Employee employee);
    Task<Guid> SaveAsync(Employee employee);
    /// <summary>
    /// Takes a list of employees and returns one SaveManyResult for the whole batch, rather than
    /// one Guid for each employee as SaveAsync does.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Employee> employees);
    Task<bool> DeleteAsync(Employee employee);
}
