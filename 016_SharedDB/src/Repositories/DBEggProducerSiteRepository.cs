using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    /// <summary>
    /// Repository for egg producer sites, searched and sorted by Code.
    /// </summary>
    public class DBEggProducerSiteRepository : DBBaseEntityRepository<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteRepository
    {
        public DBEggProducerSiteRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Code];
            // Sites are listed by Code ascending when no other order is given.
            DefaultOrder = [new(c => c.Code, SortDirection.Ascending)];
        }
    }
}
