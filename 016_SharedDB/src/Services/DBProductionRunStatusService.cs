/*
 * Entity service for ProductionRunStatus records: its constructor passes the context, repository
 * and event store to DBBaseEntityService, and all behaviour is inherited.
 */
namespace Shared.DB.Services;


using Data.DbContexts;
using Events.Interfaces;
using Interfaces;

//LOCAL
using Common.Entities;

using Shared.DB.Interfaces;
using Shared.Interfaces;


public class DBProductionRunStatusService : DBBaseEntityService<ProductionRunStatus>, IProductionRunStatusService
{
    public DBProductionRunStatusService(AppDbContext dbContext, IProductionRunStatusRepository productionRunStatusRepository, IEntityEventStore entityEventStore) : base(dbContext, productionRunStatusRepository, entityEventStore)
    {
    }
}
