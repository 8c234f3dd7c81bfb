/*
 * Exposes TerminalState through the generic base repository, adding no search fields, ordering or
 * filters.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBTerminalStateRepository : DBBaseEntityRepository<TerminalState>,
    ITerminalStateRepository
{
    public DBTerminalStateRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext) { }
}
