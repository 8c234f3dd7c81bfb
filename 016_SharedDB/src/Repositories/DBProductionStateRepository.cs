/*
 * Gives access to stored ProductionState records, with Name as the only search field and Code as
 * the default sort.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionStateRepository : DBBaseEntityRepository<ProductionState>, IProductionStateRepository
    {
        public DBProductionStateRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = new Expression<Func<ProductionState, object>>[] { c => c.Name };
            DefaultOrder = new List<OrderCriterion<ProductionState>>{new OrderCriterion<ProductionState>(p=>p.Code)};
        }

        /// <summary>
        /// This sealed auto-property replaces the inherited one, so the constructor's assignment
        /// lands here and subclasses cannot override it again.
        /// </summary>
        protected sealed override Expression<Func<ProductionState, object>>[] SearchFields { get; init; }
    }
}
