/*
 * Persists EggGraderType entities only by inheriting DBBaseEntityService. The base receives the
 * database context, the grader type repository and the entity event store, and this class adds
 * nothing beyond its constructor.
 */
using Data.Context.Seeds;
using Shared.Common.Entities;
using Shared.Common.RemoteEntities;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggGraderTypeService : DBBaseEntityService<EggGraderType>, IEggGraderTypeService
    {
        public DBEggGraderTypeService(
            Data.DbContexts.AppDbContext dbContext,
            IEggGraderTypeRepository eggGraderTypeRepository,
            IEntityEventStore entityEventStore) : base(dbContext, eggGraderTypeRepository, entityEventStore)
        {
        }
    }
}
