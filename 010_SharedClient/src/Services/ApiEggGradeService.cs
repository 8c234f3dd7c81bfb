/*
 * Reads the list of egg grades by forwarding the call to the API client's hub; nothing here writes
 * or raises events.
 */
namespace Shared.Client.Services;

using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class ApiEggGradeService : IEggGradeService
{
    // safes
    private readonly IApiClient _apiClient;

    public ApiEggGradeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// Both arguments go to the hub unchanged; this class applies no filtering of its own.
    /// </summary>
    public async Task<List<EggGrade>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrade_GetAllAsync(includes, includeDeleted);
    }
}
