/*
 * Reads the allocations of a single document line through the API hub, passing the optional
 * includes through unchanged; the only state it holds is the injected client.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentLineAllocationService : IDocumentLineAllocationService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineAllocationService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }
    public async Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentLineAllocation_GetByDocumentLineIdAsync(documentLineId, includes);
    }
}
