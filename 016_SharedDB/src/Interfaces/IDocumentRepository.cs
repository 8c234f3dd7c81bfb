/*
 * Specialises the filtered repository for documents with queries scoped by document type and
 * series. These cover counts, pages, the highest number, the latest date, and first, last, next
 * and previous navigation within one type and series. It also adds change-tracking overloads keyed
 * on series and destination location.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.DB.Interfaces;

public interface IDocumentRepository : IBaseEntityRepository<Document, DocumentFilter>
{
    /// <summary>
    /// This count overload takes the filter first and adds an includeDeleted flag, which the
    /// inherited filtered count lacks.
    /// </summary>
    Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false);
    Task<int> GetCountOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, string? search = null);
    Task<List<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    /// <summary>
    /// Both type and series are required here, unlike the nullable ids taken by the count, page and
    /// last-date queries.
    /// </summary>
    Task<int> GetMaxNumberAsync(Guid typeId, Guid seriesId);
    Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
    Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = default, Guid? destinationLocationId = default , bool includeDeleted = false);
    Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = default, string[]? includes = null, bool includeDeleted = false);
    Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
}
