/*
 * Binds StockTrackingType entities to DBBaseEntityService by passing the context, the stock
 * tracking type repository and the event store to the base. It declares no operations of its own
 * and keeps the repository in a field.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;


public class DBStockTrackingTypeService : DBBaseEntityService<StockTrackingType>, IStockTrackingTypeService
{
    private readonly IStockTrackingTypeRepository _stockTrackingTypeRepository;

    public DBStockTrackingTypeService(AppDbContext dbContext,
                                IStockTrackingTypeRepository stockTrackingTypeRepository,
                                IEntityEventStore entityEventStore
    ) : base(dbContext, stockTrackingTypeRepository, entityEventStore)
    {
        _stockTrackingTypeRepository = stockTrackingTypeRepository;
    }

    
}
