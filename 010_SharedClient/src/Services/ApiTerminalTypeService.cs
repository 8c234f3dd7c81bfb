/*
 * Read-only client for terminal types: its single method passes includes and includeDeleted
 * straight to the hub's TerminalType_GetAllAsync and returns the list it gets back.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

using System.Linq.Expressions;

namespace Shared.Client.Services;

public class ApiTerminalTypeService : ITerminalTypeService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<TerminalType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalType_GetAllAsync(includes, includeDeleted);
    }
}
