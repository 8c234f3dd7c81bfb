/*
 * Repository contract for TerminalPrinter entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ITerminalPrinterRepository : IBaseEntityRepository<TerminalPrinter>
{
}
