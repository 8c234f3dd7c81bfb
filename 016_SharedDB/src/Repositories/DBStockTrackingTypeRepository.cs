/*
 * Repository for StockTrackingType whose constructor sets SearchFields to an empty array, so no
 * properties are given as search fields.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBStockTrackingTypeRepository : DBBaseEntityRepository<StockTrackingType>,
    IStockTrackingTypeRepository
{
    public DBStockTrackingTypeRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
