/*
 * Read-only lookups of packaging material types that forward each call, with its includes and
 * deleted-flag arguments, directly to the API client's hub. There are no write methods here and no
 * events.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackagingMaterialTypeService : IPackagingMaterialTypeService
{

    private readonly IApiClient _apiClient;

    public ApiPackagingMaterialTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<PackagingMaterialType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.PackagingMaterialType_FindByIdAsync(id, includes);
    }

    public async Task<List<PackagingMaterialType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackagingMaterialType_GetAllAsync(includes, includeDeleted);
    }
}
