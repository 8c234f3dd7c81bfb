/*
 * Lists terminal printers and syncs one terminal's printers from a list of strings, returning the
 * resulting list.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITerminalPrinterService
{
    Task<List<TerminalPrinter>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers);
}
