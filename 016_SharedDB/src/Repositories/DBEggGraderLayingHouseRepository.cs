/*
 * Repository for EggGraderLayingHouse entities on the generic base. Its constructor sets
 * SearchFields to an empty array.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggGraderLayingHouseRepository : DBBaseEntityRepository<EggGraderLayingHouse>, IEggGraderLayingHouseRepository
    {
        public DBEggGraderLayingHouseRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
