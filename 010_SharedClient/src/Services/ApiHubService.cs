using Shared.Client.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Hub-level queries that belong to no entity, such as which terminals are connected right now.
/// </summary>
public class ApiHubService
{
    private readonly IApiClient _apiClient;

    public ApiHubService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<Guid>> GetConnectedTerminalIdsAsync()
    {
        return await _apiClient.Hub.Hub_GetConnectedTerminalIdsAsync();
    }
}
