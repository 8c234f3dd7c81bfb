/*
 * Stores and loads SupplierLayingHouse entities through AppDbContext, taking all its data access
 * from the shared base entity repository.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Extensions;
using Shared.DB.Interfaces;
using Shared.Events.Enums;
using System.Linq.Expressions;


namespace Shared.DB.Repositories;

public class DBSupplierLayingHouseRepository : DBBaseEntityRepository<SupplierLayingHouse>, ISupplierLayingHouseRepository
{
    public DBSupplierLayingHouseRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Declares no properties as search fields for SupplierLayingHouse, using an empty array
        // rather than null.
        SearchFields = Array.Empty<Expression<Func<SupplierLayingHouse, object>>>();
    }
}
