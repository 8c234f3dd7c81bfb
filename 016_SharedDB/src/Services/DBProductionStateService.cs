/*
 * Entity service for ProductionState records: it passes its context, repository and event store to
 * DBBaseEntityService and inherits everything else.
 */
namespace Shared.DB.Services;

using Data.DbContexts;
using Events.Interfaces;
using Interfaces;

//LOCAL
using Common.Entities;

using Shared.DB.Interfaces;
using Shared.Interfaces;


public class DBProductionStateService : DBBaseEntityService<ProductionState>, IProductionStateService
{
    public DBProductionStateService(AppDbContext dbContext, IProductionStateRepository productionStateRepository, IEntityEventStore entityEventStore) : base(dbContext, productionStateRepository, entityEventStore)
    {
    }
}
