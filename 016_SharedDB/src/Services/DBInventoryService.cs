/*
 * Serves read-only inventory queries by forwarding each call, with its arguments unchanged, to
 * IInventoryRepository. The queries cover stock levels, handling units in a location, stock
 * movement history, a product's balance, and current stock per product or per product and
 * packaging. It does not derive from DBBaseEntityService, opens no transactions and raises no
 * events.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBInventoryService : IInventoryService
    {
        private readonly IInventoryRepository _inventoryRepository;

        public DBInventoryService(
            IInventoryRepository inventoryRepository,
            IEntityEventStore entityEventStore)
        {
            _inventoryRepository = inventoryRepository;
        }
        
        /// <summary>
        /// includeNegative and useOperationalUom both default to true and are passed as they are.
        /// How they shape the result is up to the repository.
        /// </summary>
        public async Task<List<StockLevel>> GetStockLevelsAsync(
            InventoryFilter? filter = null,
            bool includeNegative = true,
            bool useOperationalUom = true)
        {
            return await _inventoryRepository.GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
        }

        public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(
            Guid locationId,
            Guid? productTypeId = null,
            string[]? includes = null)
        {
            return await _inventoryRepository.GetHandlingUnitsInLocationAsync(locationId, productTypeId, includes);
        }

        public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
        {
            return await _inventoryRepository.GetStockHistoryAsync(filter);
        }   

        public async Task<StockBalance?> GetStockBalanceAsync(Guid productId)
        {
            return await _inventoryRepository.GetStockBalanceAsync(productId);
        }

        /// <summary>
        /// Keys are the Guids returned by the repository, each with one decimal quantity. A
        /// Dictionary cannot hold the same key twice.
        /// </summary>
        public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
        {
            return await _inventoryRepository.GetCurrentStockForProductsAsync(filter);
        }

        public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
        {
            return await _inventoryRepository.GetCurrentStockForProductsAndPackagingsAsync(filter);
        }
    }
}
