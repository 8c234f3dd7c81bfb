/*
 * Repository for TerminalScreen with a sealed, init-only SearchFields override that the
 * constructor fills with Id and Name, so both are listed as search fields.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTerminalScreenRepository : DBBaseEntityRepository<TerminalScreen>,
    ITerminalScreenRepository
{
    protected sealed override Expression<Func<TerminalScreen, object>>[] SearchFields { get; init; }

    public DBTerminalScreenRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Id,
            c => c.Name,
        ];
    }
}
