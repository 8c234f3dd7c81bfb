/*
 * Entity service for ProductType records: it passes its context, repository and event store to
 * DBBaseEntityService and inherits everything else unchanged.
 */
namespace Shared.DB.Services;


using Interfaces;

//LOCAL
using Common.Entities;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Data.DbContexts;
using Events.Interfaces;


public class DBProductTypeService : DBBaseEntityService<ProductType>, IProductTypeService
{
    public DBProductTypeService(AppDbContext dbContext, IProductTypeRepository productTypeRepository, IEntityEventStore entityEventStore) : base(dbContext, productTypeRepository, entityEventStore)
    {
    }
}
