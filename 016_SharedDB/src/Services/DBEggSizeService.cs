/*
 * Exposes EggSize entities through DBBaseEntityService. The constructor passes the database
 * context, the egg size repository and the entity event store to the base and adds no behaviour.
 */
using Shared.Common.Entities;
using Shared.Common.RemoteEntities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggSizeService : DBBaseEntityService<EggSize>, IEggSizeService
    {
        public DBEggSizeService(
            Data.DbContexts.AppDbContext dbContext,
            IEggSizeRepository eggSizeRepository,
            IEntityEventStore entityEventStore) : base(dbContext, eggSizeRepository, entityEventStore)
        {
        }
    }
}
