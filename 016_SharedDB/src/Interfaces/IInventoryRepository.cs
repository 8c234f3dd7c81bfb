/*
 * Declares stock query methods that stand apart from the base entity repository: levels, handling
 * units in a location, movement history, a per-product balance and current quantities. Most of
 * them are narrowed by an optional InventoryFilter.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Shared.DB.Interfaces;

public interface IInventoryRepository
{
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true);
    Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId = default, string[]? includes = null);
    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null);
    Task<StockBalance> GetStockBalanceAsync(Guid productId);
    Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);
    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null);
}
