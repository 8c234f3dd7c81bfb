/*
 * Extends the base repository contract to entity types that have a matching filter class. It adds
 * overloads of the listing, counting, paging, change-tracking and navigation queries that take an
 * optional filter. Implementations serve both contracts, so holders of this interface also get
 * every unfiltered member.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;


namespace Shared.DB.Interfaces;


public interface IBaseEntityRepository<TEntity, TFilter> : IBaseEntityRepository<TEntity>
    where TEntity : BaseDbEntity
    where TFilter : class, IEntityFilter
{
    /// <summary>
    /// Unlike the overloads below, this filter parameter is typed as any IEntityFilter rather than
    /// TFilter.
    /// </summary>
    Task<List<TEntity>> GetAllAsync(string? search = null, IEntityFilter? filter = null, string[]? includes = null, bool includeDeleted = false); // sobrecarga de GetAllAsync com filtro como segundo parâmetro
    Task<int> GetCountAsync(string? search = null, TFilter? filter = null);
    Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TFilter? filter = null, string[]? includes = null);
    Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter = null, bool includeDeleted = false);
    Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<TEntity?> GetFirstAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<TEntity?> GetLastAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous take the current entity's id, so a caller can step through filtered
    /// results in the order set by orderCriteria.
    /// </summary>
    Task<TEntity?> GetNextAsync(Guid currentId, TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
    Task<TEntity?> GetPreviousAsync(Guid currentId, TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
}
