/*
 * Repository for EggGraderEquipmentConsumable entities on the generic base. The constructor only
 * sets SearchFields to an empty array.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggGraderEquipmentConsumableRepository : DBBaseEntityRepository<EggGraderEquipmentConsumable>, IEggGraderEquipmentConsumableRepository
    {
        public DBEggGraderEquipmentConsumableRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
