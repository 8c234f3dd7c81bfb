/*
 * Reads terminal states by id, all at once, or updated since a DateTime, and writes them through
 * Add, Update or Save. It has no delete member.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITerminalStateService
{
    Task<TerminalState?> FindByIdAsync(Guid id, string[]? includes = null);

    Task<List<TerminalState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<Guid> AddAsync(TerminalState terminalState);
    Task<Guid> UpdateAsync(TerminalState terminalState);
    Task<Guid> SaveAsync(TerminalState terminalState);
}
