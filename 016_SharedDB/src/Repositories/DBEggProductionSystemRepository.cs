using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    /// <summary>
    /// Repository for egg production systems, with a sealed search field list of Id and Name.
    /// </summary>
    public class DBEggProductionSystemRepository : DBBaseEntityRepository<EggProductionSystem>, IEggProductionSystemRepository
    {
        protected sealed override Expression<Func<EggProductionSystem, object>>[] SearchFields { get; init; }

        public DBEggProductionSystemRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Id, c => c.Name];
        }
    }
}
