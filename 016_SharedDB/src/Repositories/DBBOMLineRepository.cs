/*
 * Binds BOMLine entities to the generic base repository over AppDbContext, with Id as the only
 * search field expression.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBBOMLineRepository(
    AppDbContext dbContext) 
    : DBBaseEntityRepository<BOMLine>(dbContext), IBOMLineRepository
{
    protected sealed override Expression<Func<BOMLine, object>>[] SearchFields { get; init; } =
    [
        c => c.Id
    ];
}
