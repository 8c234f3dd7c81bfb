/*
 * Repository for CustomerAddress entities behind the shipping address interface. Its constructor
 * assigns an empty search field list and sets no default order or filters.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCustomerShippingAddressRepository 
    : DBBaseEntityRepository<CustomerAddress>, ICustomerShippingAddressRepository
{
    public DBCustomerShippingAddressRepository(
        AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
        ];
    }
}
