/*
 * Repository contract for BOM entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IBOMRepository : IBaseEntityRepository<BOM>
{
}
