/*
 * Repository for TerminalPrinter whose constructor sets the base SearchFields to the printer Name
 * only, with no ordering or filters added.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTerminalPrinterRepository : DBBaseEntityRepository<TerminalPrinter>, ITerminalPrinterRepository
{
    public DBTerminalPrinterRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [p => p.Name];
    }
}
