/*
 * Declares lookup, filtering, paging, navigation and persistence for UOM records. Unlike the
 * similar services, the First, Last, Next and Previous members also take a UomFilter along with
 * the OrderCriterion list, so stepping through records can be limited to the filtered set.
 * GetAllAsync and GetPaginatedAsync take a search string and the same filter. Add, Update and Save
 * each return a Guid.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IUOMService
{
    Task<UOM?> FindByIdAsync(Guid uomId, string[]? includes = null);
    Task<List<UOM>> GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null);

    /// <summary>
    /// Returns a single nullable UOM and takes no filter or id.
    /// </summary>
    Task<UOM?> GetSystemBaseUnitAsync(string[]? includes = null);
    Task<UOM?> GetFirstAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> GetLastAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> GetNextAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> AddAsync(UOM uom);
    Task<Guid> UpdateAsync(UOM uom);
    Task<Guid> SaveAsync(UOM uom);

    Task<bool> DeleteAsync(UOM uom);
}
