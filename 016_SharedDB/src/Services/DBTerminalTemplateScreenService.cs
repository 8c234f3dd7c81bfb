/*
 * Exposes terminal template screens through the shared base entity service. The constructor only
 * hands the context, the screen repository and the event store to the base class, and nothing else
 * is added.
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

    public class DBTerminalTemplateScreenService : DBBaseEntityService<TerminalTemplateScreen>, ITerminalTemplateScreenService
    {
        public DBTerminalTemplateScreenService(
            AppDbContext                           dbContext,
            ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
            IEntityEventStore                      entityEventStore)
            : base(dbContext,terminalTemplateScreenRepository,entityEventStore)
        {
        }
    }

}
