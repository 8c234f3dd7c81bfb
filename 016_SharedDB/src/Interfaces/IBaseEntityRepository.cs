/*
 * Declares the repository contract shared by every BaseDbEntity type. It covers lookups by any
 * property through an expression selector, lookups by Guid id, change tracking by update time,
 * paging with optional search and ordering, and first, last, next and previous navigation. It also
 * covers add, update, sync and delete operations. The includes arrays name related data to load
 * with the results, and derived interfaces add entity-specific queries on top.
 */
using System.Linq.Expressions;

using Shared.Common.Entities;
using Shared.Common.ValueObjects;


namespace Shared.DB.Interfaces;


public interface IBaseEntityRepository<TEntity> where TEntity : BaseDbEntity
{
    /// <summary>
    /// FindByAsync returns at most one entity or null. The GetByAsync overloads return lists that
    /// match either one value or any of several values of the selected property.
    /// </summary>
    Task<TEntity?> FindByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null);
    Task<List<TEntity>> GetByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null);
    Task<List<TEntity>> GetByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> value, string[]? includes = null);
    Task<TEntity?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<TEntity>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<DateTime?> GetLastUpdatedAt();
    Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<TEntity>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<int> GetCountAsync(string? search = null);
    Task<List<TEntity>> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<TEntity?> GetFirstAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<TEntity?> GetLastAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<TEntity?> GetNextAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<TEntity?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<List<TEntity>> AddManyAsync(List<TEntity> entities);
    Task<List<TEntity>> SyncAllAsync(List<TEntity> entities);
    Task<List<TEntity>> SyncManyAsync(List<TEntity> entities);
    Task<TEntity> SyncAsync(TEntity entity);
    Task<TEntity> AddAsync(TEntity entity);
    Task<TEntity> UpdateAsync(TEntity entity);
    Task<TEntity> AddOrUpdateAsync(TEntity entity);
    /// <summary>
    /// Deleting by id returns nothing, while the entity and batch overloads report a bool.
    /// </summary>
    Task DeleteAsync(Guid id);
    Task<bool> DeleteAsync(TEntity entity);
    Task<bool> DeleteManyAsync(Guid[] ids);
}
