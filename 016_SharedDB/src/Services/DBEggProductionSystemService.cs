/*
 * Provides EggProductionSystem persistence by inheriting DBBaseEntityService. The database
 * context, the production system repository and the entity event store go straight to the base
 * constructor, and no members are added.
 */
using Shared.Common.Entities;
using Shared.Common.RemoteEntities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggProductionSystemService : DBBaseEntityService<EggProductionSystem>, IEggProductionSystemService
    {
        public DBEggProductionSystemService(
            Data.DbContexts.AppDbContext dbContext,
            IEggProductionSystemRepository eggProductionSystemRepository,
            IEntityEventStore entityEventStore) : base(dbContext, eggProductionSystemRepository, entityEventStore)
        {

        }
    }
}
