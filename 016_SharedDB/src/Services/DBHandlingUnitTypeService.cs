/*
 * Gives HandlingUnitType entities the standard DBBaseEntityService behaviour. The database
 * context, the type repository and the entity event store are passed to the base constructor
 * unchanged.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBHandlingUnitTypeService : DBBaseEntityService<HandlingUnitType>, IHandlingUnitTypeService
    {
        public DBHandlingUnitTypeService(
            Data.DbContexts.AppDbContext dbContext,
            IHandlingUnitTypeRepository repository,
            IEntityEventStore entityEventStore)
            : base(dbContext, repository, entityEventStore)
        {
        }
    }
}
