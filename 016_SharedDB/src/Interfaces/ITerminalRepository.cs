/*
 * Filtered terminal repository that can also list terminals by a terminal type code string.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;


namespace Shared.DB.Interfaces;


public interface ITerminalRepository : IBaseEntityRepository<Terminal, TerminalFilter>
{
    Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null);
}
