/*
 * Repository for EggGraderEquipment entities on the generic base. Its constructor sets
 * SearchFields to an empty array.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggGraderEquipmentRepository : DBBaseEntityRepository<EggGraderEquipment>, IEggGraderEquipmentRepository
    {
        public DBEggGraderEquipmentRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
