/*
 * Reads document types through the API hub. Both the filtered list and the changed-since query are
 * forwarded directly, so every call reaches the server and returns the hub's result unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentTypeService : IDocumentTypeService
{
    private readonly IServiceCache _cache;
    private readonly IApiClient _apiClient;

    public ApiDocumentTypeService(IApiClient apiClient, IServiceCache cache)
    {
        _apiClient = apiClient;
        _cache = cache;
    }

    public async Task<List<DocumentType>> GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentType_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<DocumentType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
