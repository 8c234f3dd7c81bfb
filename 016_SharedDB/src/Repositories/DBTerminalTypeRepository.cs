/*
 * Repository for TerminalType with a sealed, init-only SearchFields override that holds only Name,
 * assigned in the constructor.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTerminalTypeRepository : DBBaseEntityRepository<TerminalType>,
    ITerminalTypeRepository
{
    protected sealed override Expression<Func<TerminalType, object>>[] SearchFields { get; init; }

    public DBTerminalTypeRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Name,
        ];
    }
}
