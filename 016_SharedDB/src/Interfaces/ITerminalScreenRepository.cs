/*
 * Repository contract for TerminalScreen entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalScreenRepository : IBaseEntityRepository<TerminalScreen>
{
}
