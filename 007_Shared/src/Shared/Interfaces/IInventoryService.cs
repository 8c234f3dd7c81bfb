/*
 * Declares inventory queries: stock levels, handling units held in a location, stock movement
 * history, a balance for one product, and current stock per product or per product and packaging.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IInventoryService
{
    /// <summary>
    /// Negative levels are included and the operational unit of measure is used unless the caller
    /// passes false for these flags.
    /// </summary>
    Task<List<StockLevel>> GetStockLevelsAsync(
        InventoryFilter? filter = null, 
        bool includeNegative = true, 
        bool useOperationalUom = true); 

    Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(
        Guid locationId, 
        Guid? productTypeId = null, 
        string[]? includes = null);

    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null);

    Task<StockBalance> GetStockBalanceAsync(Guid productId);

    Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);

    /// <summary>
    /// Returns one decimal quantity per Guid key.
    /// </summary>
    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null);
}
