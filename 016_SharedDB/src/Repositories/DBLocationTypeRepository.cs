/*
 * Repository for LocationType entities that keeps the base repository behaviour and only overrides
 * its search fields, matching on Id and Name.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBLocationTypeRepository(AppDbContext dbContext) 
    : DBBaseEntityRepository<LocationType>(dbContext), ILocationTypeRepository
{
    protected sealed override Expression<Func<LocationType, object>>[] SearchFields { get; init; } =
    [
        c => c.Id,
        c => c.Name
    ];
    
}
