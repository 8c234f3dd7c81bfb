/*
 * Exposes ProductUom through the generic base repository, adding no configuration of its own.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBProductUomRepository : DBBaseEntityRepository<ProductUom>,
    IProductUomRepository
{
    public DBProductUomRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext) { }
}
