/*
 * Gives access to stored ProductionRunStatus records with no behaviour beyond the shared base
 * repository.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunStatusRepository : DBBaseEntityRepository<ProductionRunStatus>,
        IProductionRunStatusRepository
    {
        public DBProductionRunStatusRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
