/*
 * Repository contract for TerminalType entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalTypeRepository : IBaseEntityRepository<TerminalType>
{
}
