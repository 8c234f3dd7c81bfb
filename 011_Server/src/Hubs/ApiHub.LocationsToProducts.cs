/*
 * Exposes location, lot, pack spec, product and related entity operations to SignalR clients by
 * forwarding each hub call to the matching per-entity service field. Read methods pass their
 * search, filter, includes, paging and includeDeleted arguments through unchanged and return
 * whatever the service returns. Write methods await the service first, then notify every other
 * connection through Clients.Others with the resulting id, so the calling client learns the
 * outcome only from the return value. Notifications are started but not awaited: the discard
 * returns the result without waiting for delivery, and a failed send is not observed here.
 * Navigation methods (first, last, next, previous) turn client-supplied serializable order
 * criteria into typed criteria before querying.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{

    #region ProductHandlingUnitTypeMapping


    /// <summary>
    /// Awaits the service update, then broadcasts Updated with the Guid the service returned rather
    /// than the one on the incoming object. The caller is excluded by Clients.Others, so it must
    /// use the returned id itself.
    /// </summary>
    public async Task<Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        var result = await _productHandlingUnitTypeMappingService.UpdateAsync(productHandlingUnitTypeMapping);
        // The notification task is discarded, not awaited, so the update result is returned even
        // if sending to other clients is still in progress.
        _ = Clients.Others.ProductHandlingUnitTypeMapping_Updated(result);
        return result;
    }

    /// <summary>
    /// Notifies others only when the service reports success, so a false result produces no
    /// broadcast. The entity's Id must be set: reading Value on a null Guid? throws
    /// InvalidOperationException, and that would happen after the delete had already succeeded.
    /// </summary>
    public async Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        var result = await _productHandlingUnitTypeMappingService.DeleteAsync(productHandlingUnitTypeMapping);
        if (result)
            _ = Clients.Others.ProductHandlingUnitTypeMapping_Deleted(productHandlingUnitTypeMapping.Id!.Value);
        return result;
    }

    #endregion

    #region LocationType

    /// <summary>
    /// The includes array names related data for the service to load alongside the entity; null is
    /// passed on as null.
    /// </summary>
    public async Task<LocationType?> LocationType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _locationTypeService.FindByIdAsync(id, includes);
    }

    public async Task<List<LocationType>> LocationType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _locationTypeService.GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// The dateTime cut-off and includeDeleted flag go to the service unchanged. This hub adds no
    /// time-zone handling or validation of the date.
    /// </summary>
    public async Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _locationTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    #endregion
    
    #region Location

    /// <summary>
    /// Forwards the grader id and includes unchanged; any filtering is done by the service.
    /// </summary>
    public async Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _locationService.GetVirtualForEggGraderAsync(eggGraderId, includes);
    }

    public async Task<Location?> Location_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _locationService.FindByIdAsync(id, includes);
    }

    public async Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _locationService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<List<Location>> Location_GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _locationService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// pageNumber and pageSize are not checked here, so zero or negative values reach the service
    /// as sent.
    /// </summary>
    public async Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null)
    {
        return await _locationService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    /// <summary>
    /// A null criteria list stays null through the ?. operator and reaches the service as null. An
    /// empty list becomes an empty typed list. Two criteria become two typed criteria, in the same
    /// order, each converted for Location.
    /// </summary>
    public async Task<Location?> Location_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc)).ToList();
        return await _locationService.GetFirstAsync(orderBy, includes);
    }

    public async Task<Location?> Location_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc)).ToList();
        return await _locationService.GetLastAsync(orderBy, includes);
    }

    /// <summary>
    /// The criteria are converted again on every call, so stepping from currentId stays consistent
    /// only if the client sends the same ordering list each time it moves.
    /// </summary>
    public async Task<Location?> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc)).ToList();
        return await _locationService.GetNextAsync(currentId, orderBy, includes);
    }

    /// <summary>
    /// Mirrors Location_GetNextAsync with the same anchor and ordering rules, asking the service
    /// for the record before currentId.
    /// </summary>
    public async Task<Location?> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc)).ToList();
        return await _locationService.GetPreviousAsync(currentId, orderBy, includes);
    }

    /// <summary>
    /// Broadcasts Created with the id the service assigned, letting other clients fetch the new
    /// location by that id.
    /// </summary>
    public async Task<Guid> Location_AddAsync(Location location)
    {
        var result = await _locationService.AddAsync(location);
        _ = Clients.Others.Location_Created(result);
        return result;
    }

    /// <summary>
    /// Same pattern as the other updates: the service result is returned to the caller and
    /// broadcast as Updated to the other connections.
    /// </summary>
    public async Task<Guid> Location_UpdateAsync(Location location)
    {
        var result = await _locationService.UpdateAsync(location);
        _ = Clients.Others.Location_Updated(result);
        return result;
    }

    /// <summary>
    /// Unlike the mapping delete, this broadcasts Deleted whether or not the service reports
    /// success. It reads location.Id!.Value, so a location without an Id throws here after the
    /// service call.
    /// </summary>
    public async Task<bool> Location_DeleteAsync(Location location)
    {
        var result = await _locationService.DeleteAsync(location);
        _ = Clients.Others.Location_Deleted(location.Id!.Value);
        return result;
    }

    #endregion
    #region Lot

    public async Task<Lot?> Lot_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _lotService.FindByIdAsync(id, includes);
    }

    /// <summary>
    /// The ids sequence is handed over as is; duplicate or unknown ids are left to the service.
    /// </summary>
    public async Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        return await _lotService.GetByIdsAsync(ids, includes);
    }

    public async Task<List<Lot>> Lot_GetAllAsync(string? search = null, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _lotService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// Returns null when the service finds no matching timestamp. The value fits as the dateTime
    /// argument to Lot_GetUpdatedSinceAsync for incremental fetching.
    /// </summary>
    public async Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false)
    {
        return await _lotService.GetLastUpdatedAtAsync(filter, includeDeleted);
    }

    public async Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _lotService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }

    /// <summary>
    /// Unlike the location and product paging, this overload takes no filter argument.
    /// </summary>
    public async Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _lotService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <summary>
    /// isNew is captured before SaveAsync so the choice of event reflects the lot as received, even
    /// if saving assigns an Id. For example, a null Id broadcasts Lot_Created(result) and a set Id
    /// broadcasts Lot_Updated(result).
    /// </summary>
    public async Task<Guid> Lot_SaveAsync(Lot lot)
    {
        var isNew = lot.Id is null;
        var result = await _lotService.SaveAsync(lot);
            
        if (isNew)
        {
            _ = Clients.Others.Lot_Created(result);
        }
        else
        {
            _ = Clients.Others.Lot_Updated(result);
        }

        return result;
    }

    /// <summary>
    /// Hands the whole batch to the service and returns its list. No Created or Updated
    /// notifications are sent to other clients for these lots.
    /// </summary>
    public async Task<List<Lot>> Lot_SyncManyAsync(List<Lot> lots)
    {
        return await _lotService.SyncManyAsync(lots);
    }

    #endregion

    #region LotType
    /// <summary>
    /// Read-only pass-throughs. This hub exposes no write methods for lot types.
    /// </summary>
    public async Task<LotType?> LotType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _lotTypeService.FindByIdAsync(id, includes);
    }

    public async Task<List<LotType>> LotType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _lotTypeService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _lotTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
    #endregion

    #region OfflineShipment

    public async Task<OfflineShipment?> OfflineShipment_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _offlineShipmentService.FindByIdAsync(id, includes);
    }

    /// <summary>
    /// The barcode string is forwarded without trimming or validation; a miss yields null.
    /// </summary>
    public async Task<OfflineShipment?> OfflineShipment_FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _offlineShipmentService.FindByBarcodeAsync(barcode, includes);
    }

    public async Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _offlineShipmentService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// Filter and includeDeleted go to the service, which produces the count; null filter is passed
    /// as null.
    /// </summary>
    public async Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
    {
        return await _offlineShipmentService.GetCountAsync(filter, includeDeleted);
    }

    /// <summary>
    /// Same create-or-update pattern as Lot_SaveAsync: a null Id before saving selects
    /// OfflineShipment_Created, otherwise OfflineShipment_Updated, and both carry the service's
    /// returned id.
    /// </summary>
    public async Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping)
    {
        var isNew = offlineShipping.Id is null;
        var result = await _offlineShipmentService.SaveAsync(offlineShipping);
            
        if (isNew)
        {
            _ = Clients.Others.OfflineShipment_Created(result);
        }
        else
        {
            _ = Clients.Others.OfflineShipment_Updated(result);
        }

        return result;
    }

    #endregion
    #region PackagingMaterial
    /// <summary>
    /// Passes the pack spec product, requested quantity and location to the service and returns its
    /// stock models. The model type is fully qualified because its namespace is not imported by
    /// this file.
    /// </summary>
    public async Task<List<Shared.Common.Models.PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
    {
        return await _packagingMaterialService.GetPackagingMaterialStockAsync(packSpecProduct, quantity, locationId);
    }

    #endregion

    #region PackagingMaterialType
    /// <summary>
    /// Read-only lookups. No change notifications exist for packaging material types in this hub.
    /// </summary>
    public async Task<PackagingMaterialType?> PackagingMaterialType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _packagingMaterialTypeService.FindByIdAsync(id, includes);
    }

    public async Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _packagingMaterialTypeService.GetAllAsync(includes, includeDeleted);
    }

    #endregion

    #region PackSpec
    public async Task<PackSpec?> PackSpec_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _packSpecService.FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Looks up by code through the service; a miss returns null.
    /// </summary>
    public async Task<PackSpec?> PackSpec_FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _packSpecService.FindByCodeAsync(code, includes);
    }

    public async Task<List<PackSpec>> PackSpec_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _packSpecService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _packSpecService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _packSpecService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <summary>
    /// Same conversion rules as Location_GetFirstAsync, with each criterion converted for PackSpec.
    /// </summary>
    public async Task<PackSpec?> PackSpec_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc)).ToList();
        return await _packSpecService.GetFirstAsync(orderBy, includes);
    }

    public async Task<PackSpec?> PackSpec_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc)).ToList();
        return await _packSpecService.GetLastAsync(orderBy, includes);
    }

    /// <summary>
    /// Moves from currentId using the converted ordering, so the client must resend identical
    /// criteria to stay on one sequence.
    /// </summary>
    public async Task<PackSpec?> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc)).ToList();
        return await _packSpecService.GetNextAsync(currentId, orderBy, includes);
    }

    public async Task<PackSpec?> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc)).ToList();
        return await _packSpecService.GetPreviousAsync(currentId, orderBy, includes);
    }

    /// <summary>
    /// Returns the service-assigned id and broadcasts it to other clients as PackSpec_Created.
    /// </summary>
    public async Task<Guid> PackSpec_AddAsync(PackSpec packSpec)
    {
        var result = await _packSpecService.AddAsync(packSpec);
        _ = Clients.Others.PackSpec_Created(result);
        return result;
    }

    public async Task<Guid> PackSpec_UpdateAsync(PackSpec packSpec)
    {
        var result = await _packSpecService.UpdateAsync(packSpec);
        _ = Clients.Others.PackSpec_Updated(result);
        return result;
    }

    /// <summary>
    /// Broadcasts Deleted whatever the service result is, and requires packSpec.Id to be non-null,
    /// since Value is read after the service call.
    /// </summary>
    public async Task<bool> PackSpec_DeleteAsync(PackSpec packSpec)
    {
        var result = await _packSpecService.DeleteAsync(packSpec);
        _ = Clients.Others.PackSpec_Deleted(packSpec.Id!.Value);
        return result;
    }

    #endregion
    #region PackSpecLevel

    /// <summary>
    /// Pass-through listing. PackSpecLevel, PackSpecMaterial and PackSpecProduct expose only reads
    /// here.
    /// </summary>
    public async Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _packSpecLevelService.GetAllAsync(includes, includeDeleted);
    }
    #endregion
    #region PackSpecMaterial

    public async Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _packSpecMaterialService.GetAllAsync(includes, includeDeleted);
    }
    #endregion
    #region PackSpecProduct

    public async Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _packSpecProductService.GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Returns the pack spec products the service finds for the given product id.
    /// </summary>
    public async Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _packSpecProductService.GetByProductIdAsync(productId, includes);
    }

    #endregion

    #region ProductType

    /// <summary>
    /// Unlike the other GetAll methods, includes has no default and is not nullable, so callers
    /// must always supply an array.
    /// </summary>
    public async Task<List<ProductType>> ProductType_GetAllAsync(string[] includes, bool includeDeleted = false)
    {
        return await _productTypeService.GetAllAsync(includes, includeDeleted);
    }

    #endregion

    #region Product
    
    public async Task<Product?> Product_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _productService.FindByIdAsync(id, includes);
    }

    public async Task<Product?> Product_FindByReferenceAsync(string reference, string[]? includes = null)
    {
        return await _productService.FindByReferenceAsync(reference, includes);
    }

    public async Task<Product?> Product_FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _productService.FindByBarcodeAsync(barcode, includes);
    }

    /// <summary>
    /// The reference lookup is scoped to one supplier, so the same reference under different
    /// suppliers resolves separately.
    /// </summary>
    public async Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
    {
        return await _productService.FindBySupplierReferenceAsync(supplierId, reference, includes);
    }

    /// <summary>
    /// The GTIN is matched within the given supplier's scope, like the supplier reference lookup.
    /// </summary>
    public async Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
    {
        return await _productService.FindBySupplierGTINAsync(supplierId, gtin, includes);
    }

    /// <summary>
    /// Takes no supplier id, so the lookup by packaging GTIN is not scoped to a supplier.
    /// </summary>
    public async Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = null)
    {
        return await _productService.FindByPackagingGTINAsync(gtin, includes);
    }

    public async Task<List<Product>> Product_GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _productService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _productService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Unlike Lot_GetPaginatedAsync, this passes a ProductFilter along with search and includes. It
    /// has no includeDeleted parameter.
    /// </summary>
    public async Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null)
    {
        return await _productService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    #endregion
}
