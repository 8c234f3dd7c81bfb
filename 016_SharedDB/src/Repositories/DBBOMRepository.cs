/*
 * Binds BOM entities to the generic base repository over AppDbContext, with Id and Name as search
 * field expressions.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBBOMRepository(
    AppDbContext dbContext) 
    : DBBaseEntityRepository<BOM>(dbContext), IBOMRepository
{
    protected sealed override Expression<Func<BOM, object>>[] SearchFields { get; init; } =
    [
        c => c.Id,
        c => c.Name!
    ];
}
