/*
 * Repository contract for Driver entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IDriverRepository : IBaseEntityRepository<Driver>
{
}
