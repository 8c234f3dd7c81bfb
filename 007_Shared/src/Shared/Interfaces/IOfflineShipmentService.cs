/*
 * Declares asynchronous access to offline shipments: lookup by id or barcode, filtered listing,
 * counting and saving.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IOfflineShipmentService
{
    Task<OfflineShipment> FindByIdAsync(Guid id, string[]? includes = null);
    Task<OfflineShipment> FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<List<OfflineShipment>> GetAllAsync(
        string? search = null,
        OfflineShipmentFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false);
    /// <summary>
    /// Takes the same OfflineShipmentFilter as GetAllAsync and leaves out deleted records unless
    /// the flag is set.
    /// </summary>
    Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(OfflineShipment offlineShipping);
}
