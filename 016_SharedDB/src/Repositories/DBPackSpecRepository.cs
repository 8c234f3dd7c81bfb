/*
 * Repository for PackSpec that gives the base class Code and Name as selectors and a default
 * order, without a custom filter.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    // Repository implementation for PackSpec
    public class DBPackSpecRepository : DBBaseEntityRepository<PackSpec>, IPackSpecRepository
    {
        public DBPackSpecRepository(AppDbContext dbContext)
            : base(dbContext)
        {
            SearchFields =
            [
                ps => ps.Code,
                ps => ps.Name
            ];

            // Descending on Code: a spec coded "B" comes before one coded "A".
            DefaultOrder = [
                new OrderCriterion<PackSpec>(
                    ps => ps.Code,
                    SortDirection.Descending
                )
            ];
        }
    }
}
