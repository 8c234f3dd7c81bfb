/*
 * Exposes terminal states through the shared base entity service, passing the context, its
 * repository and the event store to the base class and adding no behaviour of its own.
 */
using Shared.Abstracts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Common.Filters;
using Shared.Data.DbContexts;

namespace Shared.DB.Services
{

    public class DBTerminalStateService : DBBaseEntityService<TerminalState>, ITerminalStateService
    {
        public DBTerminalStateService(
            AppDbContext                           dbContext,
            ITerminalStateRepository terminalStateRepository,
            IEntityEventStore                      entityEventStore)
            : base(dbContext,terminalStateRepository,entityEventStore)
        {
        }
    }

}
