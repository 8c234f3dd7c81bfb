/*
 * Repository for Series whose constructor makes Code and Name the search fields and sets the
 * default order to Code ascending, so series list alphabetically by code.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBSeriesRepository : DBBaseEntityRepository<Series>,
    ISeriesRepository
{
    public DBSeriesRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];

        DefaultOrder = [new OrderCriterion<Series>(c => c.Code, SortDirection.Asc)];
    }
}
