using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    /// <summary>
    /// Repository for egg sizes, searchable by Code or Name.
    /// </summary>
    public class DBEggSizeRepository : DBBaseEntityRepository<EggSize>, IEggSizeRepository
    {
        public DBEggSizeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Code, c => c.Name];
            // Sizes are listed by MinWeight ascending, so smaller sizes come first, not in
            // alphabetical order.
            DefaultOrder = [new(c => c.MinWeight, SortDirection.Ascending)];
        }
    }
}
