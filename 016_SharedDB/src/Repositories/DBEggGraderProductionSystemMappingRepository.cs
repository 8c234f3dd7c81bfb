/*
 * Repository for EggGraderProductionSystemMapping entities on the generic base. Its constructor
 * assigns an empty SearchFields array.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggGraderProductionSystemMappingRepository : DBBaseEntityRepository<EggGraderProductionSystemMapping>, IEggGraderProductionSystemMappingRepository
    {
        public DBEggGraderProductionSystemMappingRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
