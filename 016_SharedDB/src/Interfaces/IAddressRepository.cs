/*
 * Repository contract for Address entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IAddressRepository : IBaseEntityRepository<Address>
{
}
