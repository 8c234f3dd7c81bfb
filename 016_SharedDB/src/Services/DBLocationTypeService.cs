/*
 * Supplies LocationType persistence by inheriting DBBaseEntityService. The constructor forwards
 * the database context, the location type repository and the entity event store to the base class.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBLocationTypeService : DBBaseEntityService<LocationType>, ILocationTypeService
    {
        public DBLocationTypeService(
            Data.DbContexts.AppDbContext dbContext,
            ILocationTypeRepository locationTypeRepository,
            IEntityEventStore entityEventStore)
            : base(dbContext, locationTypeRepository, entityEventStore)
        {
        }
    }
}
