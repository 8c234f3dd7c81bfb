/*
 * Read-only client that lists TerminalScreen records by forwarding includes and includeDeleted to
 * TerminalScreen_GetAllAsync on _apiClient.Hub and returning the awaited list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalScreenService : ITerminalScreenService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalScreenService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }
    
    public async Task<List<TerminalScreen>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalScreen_GetAllAsync(includes, includeDeleted);
    }
}
