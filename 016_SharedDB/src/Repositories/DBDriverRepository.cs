/*
 * Repository for Driver entities over AppDbContext. The constructor gives the generic base Id and
 * Name as SearchFields and a DefaultOrder of Name ascending.
 */
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBDriverRepository : DBBaseEntityRepository<Driver>, IDriverRepository
    {
        public DBDriverRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Id, c => c.Name];
            DefaultOrder = [new(d => d.Name, SortDirection.Ascending)];
        }
    }
}
