/*
 * Repository for LotType with no custom filter; it redeclares SearchFields as a sealed init-only
 * override and leaves it empty.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBLotTypeRepository : DBBaseEntityRepository<LotType>, ILotTypeRepository
    {
        protected sealed override Expression<Func<LotType, object>>[] SearchFields { get; init; }
        public DBLotTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
