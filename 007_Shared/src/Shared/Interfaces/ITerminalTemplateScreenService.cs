/*
 * Lists terminal template screens, optionally including deleted ones.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITerminalTemplateScreenService
{
    Task<List<TerminalTemplateScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
