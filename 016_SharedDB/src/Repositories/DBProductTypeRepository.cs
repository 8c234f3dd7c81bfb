/*
 * Repository for ProductType that overrides the base SearchFields as a sealed, init-only property
 * and fills it in the constructor with Name alone.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBProductTypeRepository : DBBaseEntityRepository<ProductType>,
    IProductTypeRepository
{
    protected sealed override Expression<Func<ProductType, object>>[] SearchFields { get; init; }

    public DBProductTypeRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Name,
        ];
    }
}
