/*
 * Exposes ProductSupplier through the generic base repository, passing the context along and
 * adding nothing of its own.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBProductSupplierRepository : DBBaseEntityRepository<ProductSupplier>,
    IProductSupplierRepository
{
    public DBProductSupplierRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext) { }
}
