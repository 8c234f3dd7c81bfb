/*
 * Repository contract for TerminalDocumentTemplateRule entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalDocumentTemplateRuleRepository : IBaseEntityRepository<TerminalDocumentTemplateRule>
{
}
