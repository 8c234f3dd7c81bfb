/*
 * Repository contract for SupplierLayingHouse entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ISupplierLayingHouseRepository : IBaseEntityRepository<SupplierLayingHouse>
{
}
