/*
 * Exposes TerminalScreen through DBBaseEntityService with nothing of its own; the constructor just
 * passes the context, the screen repository and the event store to that base.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
 

namespace Shared.DB.Services;

public class DBTerminalScreenService : DBBaseEntityService<TerminalScreen>, ITerminalScreenService
{
    public DBTerminalScreenService(AppDbContext dbContext,
                                    ITerminalScreenRepository terminalScreenRepository,
                                    IEntityEventStore entityEventStore
    ) : base(dbContext, terminalScreenRepository, entityEventStore)
    {
    }
}
