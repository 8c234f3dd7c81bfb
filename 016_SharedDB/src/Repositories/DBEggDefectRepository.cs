/*
 * Repository for EggDefect entities over AppDbContext. Every member comes from the generic base
 * unchanged.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBEggDefectRepository : DBBaseEntityRepository<EggDefect>, IEggDefectRepository
    {
        public DBEggDefectRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
