/*
 * Repository for EggGraderProductMapping entities on the generic base. Its only setting is an
 * empty SearchFields array.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggGraderProductMappingRepository : DBBaseEntityRepository<EggGraderProductMapping>, IEggGraderProductMappingRepository
    {
        public DBEggGraderProductMappingRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
