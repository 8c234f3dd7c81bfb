/*
 * Repository for TradeLot: Code and ProductionDate are the search fields, and the default order is
 * ProductionDate descending, so the most recently produced lots come first.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTradeLotRepository : DBBaseEntityRepository<TradeLot>, ITradeLotRepository
{
    public DBTradeLotRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            l => l.Code,
            l => l.ProductionDate,
        ];

        DefaultOrder = [new OrderCriterion<TradeLot>(c => c.ProductionDate, SortDirection.Desc)];
    }
}
