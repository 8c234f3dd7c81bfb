/*
 * Gives clients access to document lines through the API hub. Lines are read one document at a
 * time, and adds and updates return the Guid the hub reports. No entity events are raised after
 * writes, unlike the lease and document services.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentLineService : IDocumentLineService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// The hub has no call listing every document line, so clients read lines per document.
    /// </summary>
    public Task<List<DocumentLine>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        throw new NotSupportedException("The API hub offers document lines per document only; use GetByDocumentIdAsync.");
    }

    public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentLine_GetByDocumentIdAsync(documentId, includes);
    }

    public async Task<Guid> AddAsync(DocumentLine documentLine)
    {
        // The returned Guid comes from the hub's response.
        return await _apiClient.Hub.DocumentLine_AddAsync(documentLine);
    }


    public async Task<Guid> UpdateAsync(DocumentLine documentLine)
    {
        return await _apiClient.Hub.DocumentLine_UpdateAsync(documentLine);
    }
}
