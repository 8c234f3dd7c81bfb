/*
 * Repository contract for TerminalTemplate entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalTemplateRepository : IBaseEntityRepository<TerminalTemplate>
{
}
