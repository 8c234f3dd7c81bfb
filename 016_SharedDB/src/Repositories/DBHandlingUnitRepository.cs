/*
 * Repository for HandlingUnit entities with no search fields. Its HandlingUnitFilter narrows by
 * series id, exact identifier and identifier substring, and a separate query reads the highest
 * counter used for a series, location and day.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Repositories
{
    public class DBHandlingUnitRepository : DBBaseEntityRepository<HandlingUnit, HandlingUnitFilter>, IHandlingUnitRepository
    {
        public DBHandlingUnitRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }

        protected override IQueryable<HandlingUnit> ApplyFilters(IQueryable<HandlingUnit> query, HandlingUnitFilter filter)
        {
            // A null filter returns every unit unfiltered.
            if (filter is null)
            {
                return query;
            }

            if (filter.SeriesId.HasValue)
            {
                query = query.Where(p => p.SeriesId == filter.SeriesId);
            }

            // Blank or whitespace-only strings are ignored. When both an identifier and a label
            // search are given, both conditions must hold.
            if (!string.IsNullOrWhiteSpace(filter.HandlingUnitIdentifier))
            {
                query = query.Where(p => p.HandlingUnitIdentifier == filter.HandlingUnitIdentifier);
            }

            if (!string.IsNullOrWhiteSpace(filter.LabelCodeSearch))
            {
                query = query.Where(p => p.HandlingUnitIdentifier.Contains(filter.LabelCodeSearch));
            }

            return query;
        }

        /// <summary>
        /// Returns the largest Counter among units matching the codes of series and location on the
        /// calendar day of date, with time of day ignored on both sides. Example: counters 1, 2 and
        /// 7 that day give 7, and a day with no units gives 0.
        /// </summary>
        public async Task<int> GetLastCounterAsync(Series series, Location location, DateTime date)
        {
            // Casting to int? lets MaxAsync yield null on an empty set instead of throwing, and
            // the null becomes 0 below.
            var count = await _dbSet
                .Where(d => d.SeriesCode == series.Code && d.LocationCode == location.Code && d.Date.Date == date.Date)
                .MaxAsync(d => (int?)d.Counter);

            return count ?? 0;
        }
    }
}
