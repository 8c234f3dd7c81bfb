/*
 * Repository contract for TerminalState entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalStateRepository : IBaseEntityRepository<TerminalState>
{
}
