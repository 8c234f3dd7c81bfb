/*
 * Exposes TerminalDocumentTemplateRule through the generic base repository; the constructor only
 * hands the context to the base.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBTerminalDocumentTemplateRuleRepository : DBBaseEntityRepository<TerminalDocumentTemplateRule>, ITerminalDocumentTemplateRuleRepository
{
    public DBTerminalDocumentTemplateRuleRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext) { }
}
