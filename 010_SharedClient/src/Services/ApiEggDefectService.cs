/*
 * Reads the list of egg defects by forwarding the call to the API client's hub; nothing here
 * writes or raises events.
 */
namespace Shared.Client.Services;

using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class ApiEggDefectService : IEggDefectService
{
    // safes
    private readonly IApiClient _apiClient;

    public ApiEggDefectService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// Both arguments go to the hub unchanged; this class applies no filtering of its own.
    /// </summary>
    public async Task<List<EggDefect>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggDefect_GetAllAsync(includes, includeDeleted);
    }
}
