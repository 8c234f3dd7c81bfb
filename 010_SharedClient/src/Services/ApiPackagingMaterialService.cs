using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Packaging material stock, computed by the server for a pack spec product and quantity.
/// </summary>
public class ApiPackagingMaterialService : IPackagingMaterialService
{
    private readonly IApiClient _apiClient;

    public ApiPackagingMaterialService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
    {
        return await _apiClient.Hub.PackagingMaterial_GetPackagingMaterialStockAsync(packSpecProduct, quantity, locationId);
    }
}
