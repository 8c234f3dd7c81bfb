/*
 * Repository for SupplierProductType whose constructor sets SearchFields to an empty array, so no
 * properties are given as search fields.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBSupplierProductTypeRepository : DBBaseEntityRepository<SupplierProductType>,
    ISupplierProductTypeRepository
{
    public DBSupplierProductTypeRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
