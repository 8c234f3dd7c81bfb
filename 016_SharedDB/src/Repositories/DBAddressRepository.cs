/*
 * Provides address persistence through the generic base entity repository, adding only an empty
 * SearchFields array set in its constructor.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Repositories;

public class DBAddressRepository :
    DBBaseEntityRepository<Address>,
    IAddressRepository
{
    public DBAddressRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
