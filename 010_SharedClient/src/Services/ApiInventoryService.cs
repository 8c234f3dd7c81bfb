using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Stock queries answered by the server; nothing is cached on the client.
/// </summary>
public class ApiInventoryService : IInventoryService
{
    private readonly IApiClient _apiClient;

    public ApiInventoryService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// Both flags default to true. A null filter is passed to the hub unchanged, and the stock
    /// figures are computed there.
    /// </summary>
    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true)
    {
        return await _apiClient.Hub.Inventory_GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
    }

    /// <summary>
    /// productTypeId null leaves the product type unrestricted in the request; includes are passed
    /// through as given.
    /// </summary>
    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Inventory_GetHandlingUnitsInLocationAsync(locationId, productTypeId, includes);
    }

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
    {
        return await _apiClient.Hub.Inventory_GetStockHistoryAsync(filter);
    }

    /// <summary>
    /// The balance is computed on the server for one product id per call.
    /// </summary>
    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
    {
        return await _apiClient.Hub.Inventory_GetStockBalanceAsync(productId);
    }

    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
    {
        return await _apiClient.Hub.Inventory_GetCurrentStockForProductsAndPackagingsAsync(filter);
    }

    /// <summary>
    /// Decimal quantities keyed by Guid; the keys and values are whatever the hub returns for the
    /// filter.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
    {
        return await _apiClient.Hub.Inventory_GetCurrentStockForProductsAsync(filter);
    }
}
