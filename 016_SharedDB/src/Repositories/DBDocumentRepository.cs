/*
 * Reads Document rows through Entity Framework Core for counts, paged lists, filtered queries and
 * navigation by document number within a document type and series. The constructor fills the
 * inherited SearchFields and DefaultOrder. The paged list sorts by DefaultOrder, and both
 * type-and-series methods call the inherited ApplySearch. ApplyFilters narrows a query from a
 * DocumentFilter for GetCountAsync. Most reads start from _dbSet with AsNoTracking, and related
 * data is attached afterwards by LoadIncludes on the materialized results. Several lookups key on
 * the pair of type id and series id, with Number ordering documents inside that pair.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBDocumentRepository : DBBaseEntityRepository<Document, DocumentFilter>, IDocumentRepository
{
    public DBDocumentRepository(AppDbContext dbContext) : base(dbContext)
    {
        // The search list mixes text columns with the Date and DispatchDate expressions, all boxed
        // to object so one array type can hold them.
        SearchFields = new Expression<Func<Document, object>>[]
        {
            d => d.Barcode,
            d => d.CarrierGln,
            d => d.CarrierName,
            d => d.CustomerDocumentReference,
            d => d.CustomerName,
            d => d.Date,
            d => d.DestinationLocationAddress,
            d => d.DestinationLocationCity,
            d => d.DestinationLocationCountryName,
            d => d.DestinationLocationPostalCode,
            d => d.DispatchDate,
            d => d.DocumentTypeDescription,
            d => d.DriverName,
            d => d.LicensePlate,
            d => d.OriginLocationAddress,
            d => d.OriginLocationCity,
            d => d.OriginLocationCountryName,
            d => d.OriginLocationPostalCode,
            d => d.SeriesCode,
            d => d.SupplierDocumentReference,
            d => d.SupplierName,
            d => d.VehicleLicensePlate,
            d => d.VehicleModel
        };

        // Sorts by type code, then series code, then number, all ascending; the paged list applies
        // this before Skip and Take so page slices follow that sequence.
        DefaultOrder = new()
        {
            new (d => d.DocumentTypeCode, SortDirection.Asc),
            new (d => d.SeriesCode, SortDirection.Asc),
            new (d => d.Number, SortDirection.Asc)
        };
    }

    protected override IQueryable<Document> ApplyFilters(IQueryable<Document> query, DocumentFilter? filter)
    {
        // A null filter leaves the query unchanged; otherwise each non-null filter property adds
        // its own Where, and all of them combine with AND.
        if (filter is null) return query;

        // A non-null but empty Ids list matches nothing, because Contains is false for every row;
        // rows with a null Id are dropped before the cast to Guid.
        if (filter.Ids is not null)
            query = query.Where(p => p.Id != null && filter.Ids.Contains((Guid)p.Id));

        if (filter.DocumentTypeId != null)
            query = query.Where(p => p.DocumentTypeId == filter.DocumentTypeId);

        // Status inclusion drops documents that have no status, while the exclusion filter below
        // keeps them, so a null status survives exclusion but never inclusion.
        if (filter.DocumentStatusIds is not null)
            query = query.Where(p => p.DocumentStatusId != null && filter.DocumentStatusIds.Contains((Guid)p.DocumentStatusId));

        if (filter.ExcludedDocumentStatusIds is not null)
            query = query.Where(p => p.DocumentStatusId == null || !filter.ExcludedDocumentStatusIds.Contains((Guid)p.DocumentStatusId));

        if (filter.SeriesId != null)
            query = query.Where(p => p.SeriesId == filter.SeriesId);

        if (filter.OriginLocationId != null)
            query = query.Where(p => p.OriginLocationId == filter.OriginLocationId);

        if (filter.DestinationLocationId != null)
            query = query.Where(p => p.DestinationLocationId == filter.DestinationLocationId);

        if (filter.SupplierId != null)
            query = query.Where(p => p.SupplierId == filter.SupplierId);

        if (filter.CustomerId != null)
            query = query.Where(p => p.CustomerId == filter.CustomerId);

        // Comparisons use only the calendar day: a filter Date at 17:45 still matches a document
        // dated 08:00 the same day, and MaxDate includes its whole day.
        if (filter.Date is not null)
            query = query.Where(p => p.Date.Date == filter.Date.Value.Date);

        if (filter.MaxDate is not null)
            query = query.Where(p => p.Date.Date <= filter.MaxDate.Value.Date);

        // Documents without a promised delivery date are left out whenever this minimum is set.
        if (filter.MinPromisedDeliveryDate is not null)
            query = query.Where(p => p.PromisedDeliveryDate != null && p.PromisedDeliveryDate.Value.Date >= filter.MinPromisedDeliveryDate.Value.Date);

        // A document passes if at least one of its lines points to one of the given origin
        // documents; lines with no origin never match.
        if (filter.OriginDocumentIds is not null)
            query = query.Where(d => d.DocumentLines.Any(l => l.OriginDocumentId != null && filter.OriginDocumentIds.Contains((Guid)l.OriginDocumentId!)));

        return query;
    }

    public async Task<int> GetCountAsync(
        DocumentFilter? filter = null,
        bool includeDeleted = false)
    {
        // Filters are applied first and IgnoreQueryFilters after; IgnoreQueryFilters removes the
        // model's global query filters for the whole query, so with includeDeleted the count also
        // takes rows those filters would hide.
        IQueryable<Document> query = _dbSet.AsNoTracking();

        if (filter is not null)
            query = ApplyFilters(query, filter);

        if (includeDeleted)
            query = query.IgnoreQueryFilters();

        return await query.CountAsync();
    }

    /// <summary>
    /// A null id leaves that condition off, so passing both ids as null counts every document,
    /// narrowed only by search.
    /// </summary>
    public async Task<int> GetCountOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, string? search = null)
    {
        IQueryable<Document> query = _dbSet.AsNoTracking();

        if (documentTypeId.HasValue)
            query = query.Where(d => d.DocumentTypeId == documentTypeId);

        if (seriesId.HasValue)
            query = query.Where(d => d.SeriesId == seriesId);

        if (!string.IsNullOrWhiteSpace(search))
            query = ApplySearch<Document>(query, search);

        return await query.CountAsync();
    }

    public async Task<List<Document>> GetPaginatedOfTypeAndSeriesAsync(
        Guid? documentTypeId,
        Guid? seriesId,
        int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null)
    {
        IQueryable<Document> query = _dbSet.AsNoTracking();

        if (documentTypeId.HasValue)
            query = query.Where(d => d.DocumentTypeId == documentTypeId);

        if (seriesId.HasValue)
            query = query.Where(d => d.SeriesId == seriesId);

        if (!string.IsNullOrWhiteSpace(search))
            query = ApplySearch<Document>(query, search);

        // Ordering must come before Skip and Take; for example pageNumber 3 with pageSize 20 skips
        // 40 rows and returns rows 41 to 60.
        query = ApplyOrderCriteria(query, DefaultOrder);

        var paginatedEntities = await query
            .Skip((pageNumber - 1) * pageSize)
            .Take(pageSize)
            .ToListAsync();

        // Includes are loaded onto the page after it is read, so only the returned documents get
        // related data.
        if (includes is not null)
            await LoadIncludes(paginatedEntities, includes);

        return paginatedEntities;
    }

    /// <summary>
    /// Returns the highest-numbered document of the type and series whose Date falls on the same
    /// calendar day as date, or null if there is none.
    /// </summary>
    public async Task<Document?> GetLastOfDate(Guid typeId, Guid seriesId, DateTime date)
    {
        var document = await _dbSet
            .AsNoTracking()
            .Where(d => d.DocumentTypeId == typeId)
            .Where(d => d.SeriesId == seriesId)
            .Where(d => d.Date.Date == date.Date)
            .OrderByDescending(d => d.Number)
            .FirstOrDefaultAsync();

        return document;
    }

    public async Task<int> GetMaxNumberAsync(Guid typeId, Guid seriesId)
    {
        // Casting Number to int? makes MaxAsync return null on an empty set instead of throwing,
        // and ?? 0 turns that into 0.
        var max = await _dbSet
            .Where(d => d.DocumentTypeId == typeId)
            .Where(d => d.SeriesId == seriesId)
            .MaxAsync(d => (int?)d.Number);

        return max ?? 0;
    }

    public async Task<DateTime?> GetLastDateAsync(
        Guid? documentTypeId,
        Guid? seriesId)
    {
        IQueryable<Document> query = _dbSet.AsNoTracking();

        if (documentTypeId.HasValue)
            query = query.Where(d => d.DocumentTypeId == documentTypeId);

        if (seriesId.HasValue)
            query = query.Where(d => d.SeriesId == seriesId);

        // The nullable cast yields null when no document matches rather than an exception; with
        // both ids null the latest Date of the whole set is returned.
        return await query.MaxAsync(d => (DateTime?)d.Date);
    }

    /// <summary>
    /// Returns the latest UpdatedAt among documents matching the optional series and destination.
    /// includeDeleted widens the search through IgnoreQueryFilters, and an empty match gives null.
    /// </summary>
    public async Task<DateTime?> GetLastUpdatedAtAsync(
        Guid? seriesId = null,
        Guid? destinationLocationId = null,
        bool includeDeleted = false)
    {
        IQueryable<Document> query = _dbSet.AsNoTracking();

        if (seriesId.HasValue)
            query = query.Where(d => d.SeriesId == seriesId);

        if (destinationLocationId.HasValue)
            query = query.Where(d => d.DestinationLocationId == destinationLocationId);

        if (includeDeleted)
            query = query.IgnoreQueryFilters();

        return await query.MaxAsync(d => (DateTime?)d.UpdatedAt);
    }

    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
    {
        IQueryable<Document> query = _dbSet.AsNoTracking();

        // The lower bound is inclusive: a document whose UpdatedAt equals dateTime is returned.
        // The list comes back in no set order.
        query = query.Where(entity => entity.UpdatedAt >= dateTime);

        if (seriesId.HasValue)
            query = query.Where(entity => entity.SeriesId == seriesId);

        if (destinationLocationId.HasValue)
            query = query.Where(entity => entity.DestinationLocationId == destinationLocationId);

        if (includeDeleted)
            query = query.IgnoreQueryFilters();

        List<Document> entities = await query.ToListAsync();

        if (includes is not null)
            await LoadIncludes(entities, includes);

        return entities;
    }

    /// <summary>
    /// Returns the document with the lowest Number in the type and series. Includes are loaded only
    /// when a document is found.
    /// </summary>
    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        var entity = await _dbSet
            .AsNoTracking()
            .Where(d => d.DocumentTypeId == documentTypeId)
            .Where(d => d.SeriesId == seriesId)
            .OrderBy(d => d.Number)
            .FirstOrDefaultAsync();

        if (entity is null) return null;

        if (includes is not null)
            await LoadIncludes(entity, includes);

        return entity;
    }

    /// <summary>
    /// Mirrors GetFirstAsync with descending Number, so it returns the highest-numbered document in
    /// the type and series.
    /// </summary>
    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        var entity = await _dbSet
            .AsNoTracking()
            .Where(d => d.DocumentTypeId == documentTypeId)
            .Where(d => d.SeriesId == seriesId)
            .OrderByDescending(d => d.Number)
            .FirstOrDefaultAsync();

        if (entity is null) return null;

        if (includes is not null)
            await LoadIncludes(entity, includes);

        return entity;
    }

    /// <summary>
    /// The current document is loaded by id only for its Number. The neighbour is the document in
    /// the given type and series whose Number is exactly one higher; for example, current 41 finds
    /// 42. Null comes back if the id is unknown or no document holds that exact number.
    /// </summary>
    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        Document? currentEntity = await FindByIdAsync(currentId);

        if (currentEntity is null) return null;

        var entity = await _dbSet
            .AsNoTracking()
            .Where(d => d.DocumentTypeId == documentTypeId)
            .Where(d => d.SeriesId == seriesId)
            .Where(d => d.Number == currentEntity.Number + 1)
            .FirstOrDefaultAsync();

        if (entity is not null && includes is not null)
            await LoadIncludes(entity, includes);

        return entity;
    }

    /// <summary>
    /// Same lookup as GetNextAsync with Number minus one, so current 41 finds 40; null is returned
    /// when the id is unknown or nothing holds that number.
    /// </summary>
    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        Document? currentEntity = await FindByIdAsync(currentId);

        if (currentEntity is null) return null;

        var entity = await _dbSet
            .AsNoTracking()
            .Where(d => d.DocumentTypeId == documentTypeId)
            .Where(d => d.SeriesId == seriesId)
            .Where(d => d.Number == currentEntity.Number - 1)
            .FirstOrDefaultAsync();

        if (entity is not null && includes is not null)
            await LoadIncludes(entity, includes);

        return entity;
    }
}
