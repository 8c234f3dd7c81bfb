/*
 * Entity service for ProductionRunSupplyStatus records: its constructor passes the context,
 * repository and event store to DBBaseEntityService, and every operation is inherited.
 */
namespace Shared.DB.Services;

using Data.DbContexts;
using Events.Interfaces;
using Interfaces;

//LOCAL
using Common.Entities;

using Shared.DB.Interfaces;
using Shared.Interfaces;



public class DBProductionRunSupplyStatusService : DBBaseEntityService<ProductionRunSupplyStatus>, IProductionRunSupplyStatusService
{
    public DBProductionRunSupplyStatusService(AppDbContext dbContext, IProductionRunSupplyStatusRepository productionRunSupplyStatusRepository, IEntityEventStore entityEventStore) : base(dbContext, productionRunSupplyStatusRepository, entityEventStore)
    {
    }
}
