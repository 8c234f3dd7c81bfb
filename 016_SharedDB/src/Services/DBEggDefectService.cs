/*
 * Hooks egg defects into the generic entity-service base with their repository and the event
 * store. The class adds no members of its own.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBEggDefectService : DBBaseEntityService<EggDefect>, IEggDefectService
{
    public DBEggDefectService(AppDbContext dbContext, IEggDefectRepository eggDefectRepository, IEntityEventStore entityEventStore) : base(dbContext, eggDefectRepository, entityEventStore)
    { }
}
