/*
 * Repository for UOMCategory with a sealed, init-only SearchFields override that the constructor
 * assigns with Id and Name, so both are listed as search fields.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBUOMCategoryRepository : DBBaseEntityRepository<UOMCategory>,
    IUOMCategoryRepository
{
    protected sealed override Expression<Func<UOMCategory, object>>[] SearchFields { get; init; }

    public DBUOMCategoryRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Id,
            c => c.Name,
        ];
    }
}
