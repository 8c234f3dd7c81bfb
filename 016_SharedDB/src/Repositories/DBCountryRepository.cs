/*
 * Country repository whose constructor assigns Iso2 and Name as search field expressions and an
 * ascending Name default order. It declares no filter type of its own.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCountryRepository 
    : DBBaseEntityRepository<Country>, ICountryRepository
{
    public DBCountryRepository(
        AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Iso2,
            c => c.Name
        ];

        DefaultOrder =
        [
            new OrderCriterion<Country>(c => c.Name, SortDirection.Asc)
        ];
    }
}
