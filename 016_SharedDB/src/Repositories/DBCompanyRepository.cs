/*
 * Binds Company entities to the generic base repository over AppDbContext and gives it an empty
 * set of search field expressions.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCompanyRepository(
    AppDbContext dbContext) 
    : DBBaseEntityRepository<Company>(dbContext), ICompanyRepository
{
    protected sealed override Expression<Func<Company, object>>[] SearchFields { get; init; } =
    [

    ];
}
