/*
 * Repository for EggGraderProduct entities over AppDbContext. All behaviour is inherited from the
 * generic base.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggGraderProductRepository : DBBaseEntityRepository<EggGraderProduct>, IEggGraderProductRepository
    {
        public DBEggGraderProductRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
