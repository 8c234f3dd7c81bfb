/*
 * Queries OfflineShipment rows through the base repository, with three search selectors, a default
 * order by Number and filters on status codes and on the origin documents of a shipment's lines.
 * GetCountAsync reuses ApplyFilters and can lift model-level query filters, while
 * GetMaxNumberAsync reads the highest Number.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Shared.DB.Repositories
{
    // Repository implementation for OfflineShipment
    public class DBOfflineShipmentRepository : DBBaseEntityRepository<OfflineShipment, OfflineShipmentFilter>, IOfflineShipmentRepository
    {
        public DBOfflineShipmentRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields =
            [
                d => d.Barcode,
                d => d.CustomerDocumentReference,
                d => d.Date
            ];

            // Ascending on Number: shipment 1 comes before shipment 2.
            DefaultOrder = [
                new OrderCriterion<OfflineShipment>(
                    d => d.Number,
                    SortDirection.Ascending
                )
            ];
        }


        protected override IQueryable<OfflineShipment> ApplyFilters(IQueryable<OfflineShipment> query, OfflineShipmentFilter filter)
        {
            // force filter to non-null
            filter ??= new OfflineShipmentFilter();

            // OfflineShipmentStatusCodes
            if (filter.OfflineShipmentStatusCodes != null)
                query = query.Where(p => filter.OfflineShipmentStatusCodes.Contains(p.OfflineShipmentStatusCode));

            // OriginDocumentIds
            if (filter.OriginDocumentIds != null)
                query = query
                    .Where(d => d.OfflineShipmentLines
                        .Any(l =>
                            (l.OriginDocumentId != null &&
                            filter.OriginDocumentIds.Contains((Guid)l.OriginDocumentId))
                        )
                    );
            return query;
        }

        public async Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
        {
            // AsNoTracking keeps the counted rows out of the change tracker.
            var query = _dbSet.AsNoTracking();

            if (filter != null) query = ApplyFilters(query, filter);

            // IgnoreQueryFilters disables every model-level query filter on this entity, yet the
            // Where clauses from ApplyFilters still apply.
            if (includeDeleted) query = query.IgnoreQueryFilters();

            return await query.CountAsync();
        }

        // Gets the largest OfflineShipment.Number value.
        // Returns 0 when no numbers are found.
        public async Task<int> GetMaxNumberAsync()
        {
            // The cast to int? makes MaxAsync return null on an empty set instead of throwing;
            // tracking and model-level filters stay in effect.
            var max = await _dbSet.Select(d => (int?)d.Number).MaxAsync();
            return max ?? 0;
        }
    }
}
