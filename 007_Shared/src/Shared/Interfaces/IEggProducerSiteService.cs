/*
 * Declares the asynchronous contract for egg producer sites. It combines lookup by id or code,
 * searched and filtered listing, paging, change tracking, ordered navigation and writes.
 * GetAllAsync and GetPaginatedAsync both take the same EggProducerSiteFilter, so a listing and its
 * paged form can be narrowed the same way.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IEggProducerSiteService
{
    Task<EggProducerSite> FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggProducerSite> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<EggProducerSite>> GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggProducerSite>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null);
    Task<List<EggProducerSite>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// First, last, next and previous each take an optional list of OrderCriterion and return
    /// nullable results. Next and previous also take the id of the current site as their starting
    /// point.
    /// </summary>
    Task<EggProducerSite?> GetFirstAsync(List<OrderCriterion<EggProducerSite>>?  orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> GetLastAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> GetNextAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// AddAsync, UpdateAsync and SaveAsync each return a Guid, while DeleteAsync returns a bool.
    /// </summary>
    Task<Guid> AddAsync(EggProducerSite eggGrader);
    Task<Guid> UpdateAsync(EggProducerSite eggGrader);
    Task<Guid> SaveAsync(EggProducerSite eggGrader);
    Task<bool> DeleteAsync(EggProducerSite eggGrader);
}
