/*
 * Puts a filter-typed layer over the untyped base entity repository. Each public query method
 * takes a TFilter instead of a general filter and forwards its arguments unchanged to the base
 * method of the same name. The sealed ApplyFilters override connects the two: it casts the
 * incoming IEntityFilter to TFilter and hands it to the abstract typed overload, which concrete
 * repositories implement.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Extensions;

namespace Shared.DB.Repositories;

public abstract class DBBaseEntityRepository<TEntity, TFilter> :
    DBBaseEntityRepository<TEntity>,
    IBaseEntityRepository<TEntity, TFilter>
    where TEntity : BaseDbEntity
    where TFilter : class, IEntityFilter
{
    #region Filtering
    /// <summary>
    /// Concrete repositories implement this to turn their own filter type into query conditions,
    /// and they receive the filter already cast.
    /// </summary>
    protected abstract IQueryable<TEntity> ApplyFilters(IQueryable<TEntity> query, TFilter filter);
    /// <summary>
    /// Sealing stops subclasses from replacing the cast step, so every filter reaches the typed
    /// overload through the same check.
    /// </summary>
    protected sealed override IQueryable<TEntity> ApplyFilters(IQueryable<TEntity> query, IEntityFilter filter)
    {
        // A filter of any other type fails this pattern test and throws ArgumentException, and so
        // does a null filter.
        if (filter is not TFilter typedFilter)
            throw new ArgumentException($"Expected filter type {typeof(TFilter).Name}", nameof(filter));

        return ApplyFilters(query, typedFilter);
    }
    #endregion
    public DBBaseEntityRepository(AppDbContext dbContext) : base(dbContext)
    {
    }

    #region CRUD
    /// <summary>
    /// Because this uses `new` rather than override, a call through a reference typed as the base
    /// class runs the base method directly and skips this typed signature.
    /// </summary>
    public new async Task<List<TEntity>> GetAllAsync(TFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await base.GetAllAsync(filter, includes, includeDeleted);
    }
    #endregion

    #region Pagination
    /// <summary>
    /// The count and the paginated query take the same search and filter, so pages stay consistent
    /// with the total.
    /// </summary>
    public new async Task<int> GetCountAsync(string? search = null, TFilter? filter = null)
    {
        return await base.GetCountAsync(search, filter);
    }
    public new async Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TFilter? filter = null, string[]? includes = null)
    {
        return await base.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }
    #endregion

    public new async Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter = null, bool includeDeleted = false)
    {
        return await base.GetLastUpdatedAtAsync(filter, includeDeleted);
    }
    public new async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await base.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }
    public new async Task<TEntity?> GetFirstAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await base.GetFirstAsync(filter, orderCriteria, includes);
    }

    public new async Task<TEntity?> GetLastAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await base.GetLastAsync(filter, orderCriteria, includes);
    }

    /// <summary>
    /// currentId is passed through, and the base method decides what counts as the next row under
    /// the given ordering.
    /// </summary>
    public new async Task<TEntity?> GetNextAsync(Guid currentId, TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await base.GetNextAsync(currentId, filter, orderCriteria, includes);
    }

    public new async Task<TEntity?> GetPreviousAsync(Guid currentId, TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await base.GetPreviousAsync(currentId, filter, orderCriteria, includes);
    }
}
