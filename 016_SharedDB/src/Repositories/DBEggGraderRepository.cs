/*
 * Repository for EggGrader entities with an EggGraderFilter. It uses Name as the search selector
 * and Name ascending as the default order, and narrows queries by lists of grader type ids and
 * packing centre location ids.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System;
using System.Linq;

namespace Shared.DB.Repositories
{
    public class DBEggGraderRepository : DBBaseEntityRepository<EggGrader, EggGraderFilter>, IEggGraderRepository
    {
        public DBEggGraderRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Name];

            DefaultOrder = [new(c => c.Name, SortDirection.Ascending)];
        }

        protected override IQueryable<EggGrader> ApplyFilters(IQueryable<EggGrader> query, EggGraderFilter filter)
        {
            // A null filter is swapped for a default instance, so the checks below read its
            // properties instead of failing on null.
            filter ??= new();

            if (filter.EggGraderTypeIds is not null)
            {
                // Any non-null list is applied, even an empty one. Graders without a type id never
                // match, and an empty list returns no graders at all.
                query = query.Where(p => p.EggGraderTypeId != null && filter.EggGraderTypeIds.Contains(p.EggGraderTypeId.Value));
            }

            if (filter.PackingCenterLocationIds is not null)
            {
                // The location list follows the same rule. Given the list {3}, only graders at
                // location 3 remain, and graders with no location are dropped.
                query = query.Where(p => p.PackingCenterLocationId != null && filter.PackingCenterLocationIds.Contains(p.PackingCenterLocationId.Value));
            }

            return query;
        }
    }
}
