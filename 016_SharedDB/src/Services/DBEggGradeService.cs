/*
 * Exposes EggGrade records through the shared DBBaseEntityService machinery. It hands the database
 * context, the egg grade repository and the entity event store to the base class and adds no
 * behaviour of its own.
 */
using Shared.Common.Entities;
using Shared.Common.RemoteEntities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggGradeService : DBBaseEntityService<EggGrade>, IEggGradeService
    {
        public DBEggGradeService(
            Data.DbContexts.AppDbContext dbContext,
            IEggGradeRepository eggGradeRepository,
            IEntityEventStore entityEventStore) : base(dbContext, eggGradeRepository, entityEventStore)
        {
        }
    }
}
