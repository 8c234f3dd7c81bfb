/*
 * Repository contract for Vehicle entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IVehicleRepository : IBaseEntityRepository<Vehicle>
{
}
