using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Util;

namespace Shared.DB.Repositories;

/// <summary>
/// Repository base for one entity type: untracked reads, text search over SearchFields, ordering
/// by DefaultOrder, includes loaded after the query, and soft delete through IsDeleted.
/// </summary>
public abstract class DBBaseEntityRepository<TEntity> : IBaseEntityRepository<TEntity>
    where TEntity : BaseDbEntity
{
    protected readonly AppDbContext _dbContext;
    protected readonly DbSet<TEntity> _dbSet;

    /// <summary>
    /// Members matched by the search text; an empty set makes any search text match nothing.
    /// </summary>
    protected virtual Expression<Func<TEntity, object>>[] SearchFields { get; init; } = [];
    protected List<OrderCriterion<TEntity>> DefaultOrder { get; set; } = [];

    public DBBaseEntityRepository(AppDbContext dbContext)
    {
        _dbContext = dbContext;
        _dbSet = dbContext.Set<TEntity>();
    }

    #region Query helpers
    /// <summary>
    /// The base applies no filter; typed repositories override this.
    /// </summary>
    protected virtual IQueryable<TEntity> ApplyFilters(IQueryable<TEntity> query, IEntityFilter filter) => query;

    private IQueryable<TEntity> Query(string? search = null, IEntityFilter? filter = null, bool includeDeleted = false)
    {
        IQueryable<TEntity> query = _dbSet.AsNoTracking();
        if (includeDeleted) query = query.IgnoreQueryFilters();
        if (filter is not null) query = ApplyFilters(query, filter);
        if (!string.IsNullOrWhiteSpace(search)) query = ApplySearch(query, search);
        return query;
    }

    /// <summary>
    /// Keeps rows where any search field contains the text, ignoring case; values that are not text
    /// are compared through their text form.
    /// </summary>
    protected IQueryable<T> ApplySearch<T>(IQueryable<T> query, string search) where T : TEntity
    {
        var parameter = Expression.Parameter(typeof(T), "e");
        var text = Expression.Field(Expression.Constant(new ValueHolder<string>(search.Trim().ToLower())), nameof(ValueHolder<string>.Value));
        Expression? body = null;

        foreach (var field in SearchFields ?? [])
        {
            Expression member = new ParameterReplacer(field.Parameters[0], parameter).Visit(field.Body)!;
            while (member is UnaryExpression { NodeType: ExpressionType.Convert } convert) member = convert.Operand;

            Expression notNull = member.Type.IsValueType && Nullable.GetUnderlyingType(member.Type) is null
                ? Expression.Constant(true)
                : Expression.NotEqual(member, Expression.Constant(null, member.Type));
            if (Nullable.GetUnderlyingType(member.Type) is not null) member = Expression.Property(member, "Value");
            if (member.Type != typeof(string)) member = Expression.Call(member, member.Type.GetMethod(nameof(ToString), Type.EmptyTypes)!);

            var lower = Expression.Call(member, typeof(string).GetMethod(nameof(string.ToLower), Type.EmptyTypes)!);
            var contains = Expression.Call(lower, typeof(string).GetMethod(nameof(string.Contains), [typeof(string)])!, text);
            var match = Expression.AndAlso(notNull, contains);
            body = body is null ? match : Expression.OrElse(body, match);
        }

        return query.Where(Expression.Lambda<Func<T, bool>>(body ?? Expression.Constant(false), parameter));
    }

    /// <summary>
    /// Orders by the given criteria in turn; with none, by Id so paging stays stable.
    /// </summary>
    protected IQueryable<TEntity> ApplyOrderCriteria(IQueryable<TEntity> query, List<OrderCriterion<TEntity>>? orderCriteria)
    {
        if (orderCriteria is null || orderCriteria.Count == 0)
            return query.OrderBy(e => e.Id);

        IOrderedQueryable<TEntity>? ordered = null;
        foreach (var criterion in orderCriteria)
        {
            bool descending = criterion.Direction == SortDirection.Descending;
            ordered = ordered is null
                ? (descending ? query.OrderByDescending(criterion.KeySelector) : query.OrderBy(criterion.KeySelector))
                : (descending ? ordered.ThenByDescending(criterion.KeySelector) : ordered.ThenBy(criterion.KeySelector));
        }
        return ordered!.ThenBy(e => e.Id);
    }

    protected async Task LoadIncludes(TEntity entity, string[]? includes)
    {
        await LoadIncludes(new List<TEntity> { entity }, includes);
    }

    /// <summary>
    /// Fills the named navigation paths (dot notation) on the given, untracked entities.
    /// </summary>
    protected async Task LoadIncludes(List<TEntity> entities, string[]? includes)
    {
        if (includes is null || includes.Length == 0 || entities.Count == 0) return;
        await EfNoTrackingGraphLoader.LoadAsync(_dbContext, entities, includes);
    }

    private async Task<List<TEntity>> ToListWithIncludes(IQueryable<TEntity> query, string[]? includes)
    {
        var entities = await query.ToListAsync();
        await LoadIncludes(entities, includes);
        return entities;
    }

    private async Task<TEntity?> FirstWithIncludes(IQueryable<TEntity> query, string[]? includes)
    {
        var entity = await query.FirstOrDefaultAsync();
        if (entity is not null) await LoadIncludes(entity, includes);
        return entity;
    }

    /// <summary>
    /// The neighbour of currentId within the ordered query, by position; null at either end or when
    /// currentId is not in the set.
    /// </summary>
    private async Task<TEntity?> NeighbourAsync(Guid currentId, IQueryable<TEntity> query, List<OrderCriterion<TEntity>>? orderCriteria, string[]? includes, int step)
    {
        var ids = await ApplyOrderCriteria(query, orderCriteria ?? DefaultOrder).Select(e => e.Id).ToListAsync();
        int index = ids.IndexOf(currentId);
        if (index < 0 || index + step < 0 || index + step >= ids.Count) return null;
        return await FindByIdAsync(ids[index + step]!.Value, includes);
    }

    private static Expression<Func<TEntity, bool>> EqualTo<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value)
    {
        var holder = Expression.Field(Expression.Constant(new ValueHolder<TValue>(value)), nameof(ValueHolder<TValue>.Value));
        return Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(selector.Body, holder), selector.Parameters);
    }

    private static Expression<Func<TEntity, bool>> In<TValue>(Expression<Func<TEntity, TValue>> selector, List<TValue> values)
    {
        var holder = Expression.Field(Expression.Constant(new ValueHolder<List<TValue>>(values)), nameof(ValueHolder<List<TValue>>.Value));
        var contains = Expression.Call(typeof(Enumerable), nameof(Enumerable.Contains), [typeof(TValue)], holder, selector.Body);
        return Expression.Lambda<Func<TEntity, bool>>(contains, selector.Parameters);
    }
    #endregion

    #region Reads
    public async Task<TEntity?> FindByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null)
    {
        return await FirstWithIncludes(_dbSet.AsNoTracking().Where(EqualTo(selector, value)), includes);
    }

    public async Task<List<TEntity>> GetByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null)
    {
        return await ToListWithIncludes(_dbSet.AsNoTracking().Where(EqualTo(selector, value)), includes);
    }

    public async Task<List<TEntity>> GetByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> value, string[]? includes = null)
    {
        var values = value.Distinct().ToList();
        if (values.Count == 0) return [];
        return await ToListWithIncludes(_dbSet.AsNoTracking().Where(In(selector, values)), includes);
    }

    public async Task<TEntity?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await FirstWithIncludes(_dbSet.AsNoTracking().Where(e => e.Id == id), includes);
    }

    public async Task<List<TEntity>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        return await GetByAsync(e => e.Id, ids.Select(id => (Guid?)id), includes);
    }

    public async Task<DateTime?> GetLastUpdatedAt()
    {
        return await _dbSet.AsNoTracking().MaxAsync(e => (DateTime?)e.UpdatedAt);
    }

    protected async Task<DateTime?> GetLastUpdatedAtAsync(IEntityFilter? filter = null, bool includeDeleted = false)
    {
        return await Query(null, filter, includeDeleted).MaxAsync(e => (DateTime?)e.UpdatedAt);
    }

    public async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await GetUpdatedSinceAsync(dateTime, null, includes, includeDeleted);
    }

    protected async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, IEntityFilter? filter, string[]? includes = null, bool includeDeleted = false)
    {
        return await ToListWithIncludes(Query(null, filter, includeDeleted).Where(e => e.UpdatedAt > dateTime), includes);
    }

    public async Task<List<TEntity>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await GetAllAsync(null, null, includes, includeDeleted);
    }

    protected async Task<List<TEntity>> GetAllAsync(IEntityFilter? filter, string[]? includes = null, bool includeDeleted = false)
    {
        return await GetAllAsync(null, filter, includes, includeDeleted);
    }

    public async Task<List<TEntity>> GetAllAsync(string? search, IEntityFilter? filter, string[]? includes, bool includeDeleted)
    {
        var query = ApplyOrderCriteria(Query(search, filter, includeDeleted), DefaultOrder);
        return await ToListWithIncludes(query, includes);
    }

    public async Task<int> GetCountAsync(string? search = null)
    {
        return await Query(search).CountAsync();
    }

    protected async Task<int> GetCountAsync(string? search, IEntityFilter? filter)
    {
        return await Query(search, filter).CountAsync();
    }

    public async Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await GetPaginatedAsync(pageNumber, pageSize, search, null, DefaultOrder, includes);
    }

    protected async Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, IEntityFilter? filter, string[]? includes = null)
    {
        return await GetPaginatedAsync(pageNumber, pageSize, search, filter, DefaultOrder, includes);
    }

    public async Task<List<TEntity>> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetPaginatedAsync(pageNumber, pageSize, search, null, orderCriteria ?? DefaultOrder, includes);
    }

    /// <summary>
    /// pageNumber is 1-based; includes are loaded for the rows of the page only.
    /// </summary>
    private async Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, IEntityFilter? filter, List<OrderCriterion<TEntity>>? orderCriteria, string[]? includes)
    {
        var query = ApplyOrderCriteria(Query(search, filter), orderCriteria)
            .Skip((Math.Max(pageNumber, 1) - 1) * pageSize)
            .Take(pageSize);
        return await ToListWithIncludes(query, includes);
    }

    public async Task<TEntity?> GetFirstAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetFirstAsync(null, orderCriteria, includes);
    }

    protected async Task<TEntity?> GetFirstAsync(IEntityFilter? filter, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await FirstWithIncludes(ApplyOrderCriteria(Query(null, filter), orderCriteria ?? DefaultOrder), includes);
    }

    public async Task<TEntity?> GetLastAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetLastAsync(null, orderCriteria, includes);
    }

    protected async Task<TEntity?> GetLastAsync(IEntityFilter? filter, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        var ids = await ApplyOrderCriteria(Query(null, filter), orderCriteria ?? DefaultOrder).Select(e => e.Id).ToListAsync();
        return ids.Count == 0 ? null : await FindByIdAsync(ids[^1]!.Value, includes);
    }

    public async Task<TEntity?> GetNextAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await NeighbourAsync(currentId, Query(), orderCriteria, includes, 1);
    }

    protected async Task<TEntity?> GetNextAsync(Guid currentId, IEntityFilter? filter, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await NeighbourAsync(currentId, Query(null, filter), orderCriteria, includes, 1);
    }

    public async Task<TEntity?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await NeighbourAsync(currentId, Query(), orderCriteria, includes, -1);
    }

    protected async Task<TEntity?> GetPreviousAsync(Guid currentId, IEntityFilter? filter, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await NeighbourAsync(currentId, Query(null, filter), orderCriteria, includes, -1);
    }
    #endregion

    #region Writes
    /// <summary>
    /// Writes the tracked changes and detaches everything, so later reads and writes start from
    /// untracked entities again.
    /// </summary>
    private async Task SaveAndDetachAsync()
    {
        try
        {
            await _dbContext.SaveChangesAsync();
        }
        finally
        {
            _dbContext.ChangeTracker.Clear();
        }
    }

    /// <summary>
    /// Inserts the entity with whatever related entities it still references; the generated Id is
    /// left on the passed instance.
    /// </summary>
    public async Task<TEntity> AddAsync(TEntity entity)
    {
        entity.Id ??= Guid.NewGuid();
        _dbSet.Add(entity);
        await SaveAndDetachAsync();
        return entity;
    }

    public async Task<List<TEntity>> AddManyAsync(List<TEntity> entities)
    {
        foreach (var entity in entities) entity.Id ??= Guid.NewGuid();
        _dbSet.AddRange(entities);
        await SaveAndDetachAsync();
        return entities;
    }

    /// <summary>
    /// Updates the entity; related entities it still references are updated too, or inserted when
    /// they have no Id. A versioned entity changed by someone else since it was read makes the
    /// update fail with DbUpdateConcurrencyException.
    /// </summary>
    public async Task<TEntity> UpdateAsync(TEntity entity)
    {
        _dbSet.Update(entity);
        // The version read with the entity guards the write; the stored one moves on by one.
        if (entity is IHasConcurrencyVersion versioned) versioned.ConcurrencyVersion++;
        await SaveAndDetachAsync();
        return entity;
    }

    public async Task<TEntity> AddOrUpdateAsync(TEntity entity)
    {
        return entity.Id.HasValue && await ExistsAsync(entity.Id.Value)
            ? await UpdateAsync(entity)
            : await AddAsync(entity);
    }

    private async Task<bool> ExistsAsync(Guid id)
    {
        return await _dbSet.AsNoTracking().IgnoreQueryFilters().AnyAsync(e => e.Id == id);
    }

    /// <summary>
    /// Stores a record received from elsewhere under its own Id, together with the records it
    /// carries: each one is updated when a row with its Id exists (deleted or not), inserted
    /// otherwise. The graph comes back without the references to a parent that tracking sets (a
    /// line's document), their keys kept, so it has no cycles and can be serialized.
    /// </summary>
    public async Task<TEntity> SyncAsync(TEntity entity)
    {
        _dbContext.ChangeTracker.TrackGraph(entity, node => node.Entry.State = node.Entry.IsKeySet ? EntityState.Unchanged : EntityState.Added);
        foreach (var entry in _dbContext.ChangeTracker.Entries().Where(e => e.State == EntityState.Unchanged).ToList())
            entry.State = await entry.GetDatabaseValuesAsync() is null ? EntityState.Added : EntityState.Modified;
        var backReferences = _dbContext.ChangeTracker.Entries()
            .SelectMany(e => e.References.Where(r => r.Metadata is INavigation { IsOnDependent: true, Inverse: not null }).Select(r => (e.Entity, r.Metadata)))
            .ToList();
        // Saved on the synchronous path, which the timestamps interceptor leaves alone: the
        // records keep the CreatedAt and UpdatedAt they came with.
        try { _dbContext.SaveChanges(); }
        finally { _dbContext.ChangeTracker.Clear(); }
        foreach (var (owner, navigation) in backReferences) navigation.PropertyInfo?.SetValue(owner, null);
        return entity;
    }

    public async Task<List<TEntity>> SyncManyAsync(List<TEntity> entities)
    {
        var result = new List<TEntity>(entities.Count);
        foreach (var entity in entities)
            result.Add(await SyncAsync(entity));
        return result;
    }

    /// <summary>
    /// The list is the whole set: its records are stored, and stored rows missing from it are
    /// deleted.
    /// </summary>
    public async Task<List<TEntity>> SyncAllAsync(List<TEntity> entities)
    {
        var result = await SyncManyAsync(entities);
        var keptIds = entities.Where(e => e.Id.HasValue).Select(e => e.Id).ToList();
        var staleIds = await _dbSet.AsNoTracking().Where(e => !keptIds.Contains(e.Id)).Select(e => e.Id!.Value).ToArrayAsync();
        if (staleIds.Length > 0) await DeleteManyAsync(staleIds);
        return result;
    }

    /// <summary>
    /// Soft delete: the row stays with IsDeleted set, so it still reaches synchronizing clients.
    /// </summary>
    public async Task DeleteAsync(Guid id)
    {
        await DeleteManyAsync([id]);
    }

    public async Task<bool> DeleteAsync(TEntity entity)
    {
        return entity.Id.HasValue && await DeleteManyAsync([entity.Id.Value]);
    }

    public async Task<bool> DeleteManyAsync(Guid[] ids)
    {
        var idList = ids.Select(id => (Guid?)id).ToList();
        var entities = await _dbSet.Where(e => idList.Contains(e.Id)).ToListAsync();
        foreach (var entity in entities) entity.IsDeleted = true;
        await SaveAndDetachAsync();
        return entities.Count > 0;
    }
    #endregion

    private sealed class ValueHolder<T>(T value)
    {
        public readonly T Value = value;
    }

    private sealed class ParameterReplacer(ParameterExpression from, Expression to) : ExpressionVisitor
    {
        protected override Expression VisitParameter(ParameterExpression node) => node == from ? to : base.VisitParameter(node);
    }
}
