/*
 * Generic service layer over an entity repository. Read methods pass straight through to the
 * repository. Paging methods first count the matching rows, then clamp the requested page into
 * range, then fetch that page. Single-entity writes call the repository and then raise a created,
 * updated or deleted event through the event store. Batch writes run inside a database transaction
 * on the shared AppDbContext. The second class adds a filter type and sends filtered calls to the
 * same repository, seen through its filtered interface.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// TEntity must derive from BaseDbEntity, whose nullable Id decides between insert and update in
/// SaveAsync and SaveManyAsync.
/// </summary>
public class DBBaseEntityService<TEntity> where TEntity : BaseDbEntity
{
    /// <summary>
    /// Used here only to start a database transaction or check for one around repository calls.
    /// </summary>
    protected readonly Data.DbContexts.AppDbContext _dbContext;
    protected readonly IBaseEntityRepository<TEntity> _repository;
    /// <summary>
    /// Receives the created, updated, deleted and batch-changed events that the write methods raise
    /// after the repository call succeeds.
    /// </summary>
    protected readonly IEntityEventStore _entityEventStore;

    public DBBaseEntityService(Data.DbContexts.AppDbContext dbContext, IBaseEntityRepository<TEntity> repository, IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _repository = repository;
        _entityEventStore = entityEventStore;
    }

    public async Task<TEntity?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _repository.FindByIdAsync(id, includes);
    }

    public async Task<List<TEntity>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        return await _repository.GetByIdsAsync(ids, includes);
    }

    public async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _repository.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<List<TEntity>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _repository.GetAllAsync(includes, includeDeleted);
    }

    public async Task<int> GetCountAsync(string? search = null)
    {
        return await _repository.GetCountAsync(search);
    }

    /// <summary>
    /// Example: 25 matching items with pageSize 10 gives 2.5, rounded up to 3 pages. A request for
    /// page 7 is cut to 3, and page -1 also means page 3. With no items there are 0 pages, which is
    /// raised to 1 so that page 1 stays valid.
    /// </summary>
    public async Task<PaginatedResult<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        int totalItemCount = await _repository.GetCountAsync(search);
        int totalPages = (int)Math.Ceiling(totalItemCount / (double)pageSize);
        if (totalPages <= 0) totalPages = 1;

        if (pageNumber == -1) pageNumber = totalPages;
        pageNumber = Math.Min(pageNumber, totalPages);
        // Catches 0 and negative numbers other than -1, which Math.Min leaves untouched.
        if (pageNumber < 1) pageNumber = 1;

        List<TEntity> items = new List<TEntity>();

        try
        {
            items = await _repository.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        }
        catch (Exception ex)
        {
            // The exception is printed to the console and then rethrown unchanged, so callers
            // still see the failure.
            Console.WriteLine(ex);
            throw;
        }

        PaginatedResult<TEntity> paginatedResult = new()
        {
            Items = items,
            TotalPages = totalPages,
            CurrentPage = pageNumber,
            PageSize = pageSize,
            TotalItems = totalItemCount
        };

        return paginatedResult;
    }

    /// <summary>
    /// Same clamping as GetPaginatedAsync, but the page fetch also receives order criteria. The
    /// count ignores ordering, so the page total does not change with it.
    /// </summary>
    public async Task<PaginatedResult<TEntity>> GetPaginated2Async(int pageNumber, int pageSize, string? search = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        int totalItemCount = await _repository.GetCountAsync(search);
        int totalPages = (int)Math.Ceiling(totalItemCount / (double)pageSize);
        if (totalPages <= 0) totalPages = 1;

        if (pageNumber == -1) pageNumber = totalPages;
        pageNumber = Math.Min(pageNumber, totalPages);
        if (pageNumber < 1) pageNumber = 1;

        List<TEntity> items = new List<TEntity>();

        try
        {
            items = await _repository.GetPaginated2Async(pageNumber, pageSize, search, orderCriteria, includes);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            throw;
        }

        PaginatedResult<TEntity> paginatedResult = new()
        {
            Items = items,
            TotalPages = totalPages,
            CurrentPage = pageNumber,
            PageSize = pageSize,
            TotalItems = totalItemCount
        };

        return paginatedResult;
    }

    public async Task<TEntity?> GetFirstAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _repository.GetFirstAsync(orderCriteria, includes);
    }

    public async Task<TEntity?> GetLastAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _repository.GetLastAsync(orderCriteria, includes);
    }

    /// <summary>
    /// Moves one step forward from currentId in the order given by orderCriteria; GetPreviousAsync
    /// moves one step back.
    /// </summary>
    public async Task<TEntity?> GetNextAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _repository.GetNextAsync(currentId, orderCriteria, includes);
    }

    public async Task<TEntity?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _repository.GetPreviousAsync(currentId, orderCriteria, includes);
    }

    /// <summary>
    /// Works inside an outer transaction when there is one and commits or rolls back only a
    /// transaction it started itself, so an outer caller keeps control of its own. No entity events
    /// are raised here.
    /// </summary>
    public virtual async Task<List<TEntity>> SyncManyAsync(List<TEntity> entities)
    {
        // Check if there's already an active transaction
        var useTransaction = _dbContext.Database.CurrentTransaction == null;

        // When an outer transaction exists this is null, and the using statement leaves that
        // transaction alone.
        using var transaction = useTransaction 
            ? await _dbContext.Database.BeginTransactionAsync() 
            : null;

        try
        {
            var result = await _repository.SyncManyAsync(entities);
            
            if (transaction != null)
            {
                await transaction.CommitAsync();
            }

            return result;
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }
            throw;
        }
    }

    /// <summary>
    /// The repository returns the stored entity with its Id set, and the created event carries only
    /// that id.
    /// </summary>
    public virtual async Task<Guid> AddAsync(TEntity entity)
    {
        TEntity result = await _repository.AddAsync(entity);
        await _entityEventStore.Raise(new EntityCreatedEvent<TEntity, Guid>(result.Id!.Value));
        return result.Id!.Value;
    }

    public virtual async Task<Guid> UpdateAsync(TEntity entity)
    {
        TEntity result = await _repository.UpdateAsync(entity);
        await _entityEventStore.Raise(new EntityUpdatedEvent<TEntity, Guid>(result.Id!.Value));
        return result.Id!.Value;
    }

    /// <summary>
    /// An entity with no Id is inserted and one with an Id is updated. The virtual AddAsync and
    /// UpdateAsync are used, so a subclass override also applies here.
    /// </summary>
    public virtual async Task<Guid> SaveAsync(TEntity entity)
    {
        if (!entity.Id.HasValue)
        {
            return await AddAsync(entity);
        }
        else
        {
            return await UpdateAsync(entity);
        }
    }

    /// <summary>
    /// Always begins its own transaction and calls the repository directly, so no per-entity events
    /// are raised. After the commit, one EntitiesChangedEvent carries the created and updated ids
    /// and an empty deleted list. Example: three entities, two without an Id and one with, give two
    /// created ids and one updated id.
    /// </summary>
    public async Task<SaveManyResult> SaveManyAsync(List<TEntity> entities)
    {
        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        var committed = false;

        try
        {
            var createdIds = new List<Guid>();
            var updatedIds = new List<Guid>();

            foreach (var entity in entities)
            {
                if (!entity.Id.HasValue)
                {
                    var result = await _repository.AddAsync(entity);
                    createdIds.Add(result.Id!.Value);
                }
                else
                {
                    var result = await _repository.UpdateAsync(entity);
                    updatedIds.Add(result.Id!.Value);
                }
            }

            await transaction.CommitAsync();
            // Set before the event is raised: if Raise then throws, the catch skips the rollback
            // because the data is already committed, and it still rethrows.
            committed = true;

            await _entityEventStore.Raise(new EntitiesChangedEvent<TEntity, Guid>(createdIds, updatedIds, []));

            return new SaveManyResult(createdIds, updatedIds);
        }
        catch
        {
            if (!committed) await transaction.RollbackAsync();
            throw;
        }
    }

    /// <summary>
    /// Raises the deleted event whenever the repository call returns without throwing.
    /// </summary>
    public async Task DeleteAsync(Guid entityId)
    {
        await _repository.DeleteAsync(entityId);
        await _entityEventStore.Raise(new EntityDeletedEvent<TEntity, Guid>(entityId));
    }

    /// <summary>
    /// Raises the deleted event only when the repository reports true.
    /// </summary>
    public async Task<bool> DeleteAsync(TEntity entity)
    {
        bool result = await _repository.DeleteAsync(entity);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<TEntity, Guid>(entity.Id!.Value));
        return result;
    }
}

/// <summary>
/// Filtered variant: TFilter is a class implementing IEntityFilter, so it may be passed as null to
/// mean no filter.
/// </summary>
public class DBBaseEntityService<TEntity, TFilter> : DBBaseEntityService<TEntity>
    where TEntity : BaseDbEntity
    where TFilter : class, IEntityFilter
{
    /// <summary>
    /// The same repository instance as _repository, typed to the filtered interface so that search
    /// and filter can be passed on.
    /// </summary>
    protected readonly IBaseEntityRepository<TEntity, TFilter> _filteredRepository;

    public DBBaseEntityService(Data.DbContexts.AppDbContext dbContext, IBaseEntityRepository<TEntity, TFilter> repository, IEntityEventStore entityEventStore)
        : base(dbContext, repository, entityEventStore)
    {
        _filteredRepository = repository;
    }

    public async Task<List<TEntity>> GetAllAsync(
        string? search = null,
        TFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false
        )
    {
        return await _filteredRepository.GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<PaginatedResult<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TFilter? filter = null, string[]? includes = null)
    {
        int totalItemCount;
        // The count uses the same search and filter as the page fetch, so the page total matches
        // the filtered set.
        totalItemCount = await _filteredRepository.GetCountAsync(search, filter);
        int totalPages = (int)Math.Ceiling(totalItemCount / (double)pageSize);
        if (totalPages <= 0) totalPages = 1;

        if (pageNumber == -1) pageNumber = totalPages;
        pageNumber = Math.Min(pageNumber, totalPages);
        if (pageNumber < 1) pageNumber = 1;

        List<TEntity> items = new List<TEntity>();

        try
        {
            items = await _filteredRepository.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            throw;
        }

        PaginatedResult<TEntity> paginatedResult = new()
        {
            Items = items,
            TotalPages = totalPages,
            CurrentPage = pageNumber,
            PageSize = pageSize,
            TotalItems = totalItemCount
        };

        return paginatedResult;
    }

    public async Task<TEntity?> GetFirstAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _filteredRepository.GetFirstAsync(filter, orderCriteria, includes);
    }

    public async Task<TEntity?> GetLastAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _filteredRepository.GetLastAsync(filter, orderCriteria, includes);
    }

    public async Task<TEntity?> GetNextAsync(Guid currentId, TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _filteredRepository.GetNextAsync(currentId, filter, orderCriteria, includes);
    }

    public async Task<TEntity?> GetPreviousAsync(Guid currentId, TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await _filteredRepository.GetPreviousAsync(currentId, filter, orderCriteria, includes);
    }
}
