/*
 * Repository contract whose entity type is CustomerAddress, adding no members.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ICustomerShippingAddressRepository : IBaseEntityRepository<CustomerAddress>
{
}
