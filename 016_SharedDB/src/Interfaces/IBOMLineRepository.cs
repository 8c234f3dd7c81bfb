/*
 * Repository contract for BOMLine entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IBOMLineRepository : IBaseEntityRepository<BOMLine>
{
}
