/*
 * Repository contract for TerminalTemplateScreen entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalTemplateScreenRepository : IBaseEntityRepository<TerminalTemplateScreen>
{
}
