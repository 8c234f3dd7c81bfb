/*
 * Gives access to stored ProductionRunSupplyStatus records, with Name searchable and Code as the
 * default sort.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunSupplyStatusRepository : DBBaseEntityRepository<ProductionRunSupplyStatus>,
        IProductionRunSupplyStatusRepository
    {
        public DBProductionRunSupplyStatusRepository(AppDbContext dbContext) : base(dbContext)
        {
            // Name is the only column text search looks at.
            SearchFields = new Expression<Func<ProductionRunSupplyStatus, object>>[] { c => c.Name };
            // Results are sorted by Code when no other order is requested.
            DefaultOrder = new List<OrderCriterion<ProductionRunSupplyStatus>>{new OrderCriterion<ProductionRunSupplyStatus>(p=>p.Code)};
        }
    }
}
