/*
 * Repository for TerminalTemplateScreen that overrides SearchFields as sealed and init-only and
 * sets it to an empty array in the constructor.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTerminalTemplateScreenRepository : DBBaseEntityRepository<TerminalTemplateScreen>,
    ITerminalTemplateScreenRepository
{
    protected sealed override Expression<Func<TerminalTemplateScreen, object>>[] SearchFields { get; init; }

    public DBTerminalTemplateScreenRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
