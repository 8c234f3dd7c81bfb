/*
 * Implements IApiHub on the client by turning each interface call into a SignalR hub invocation
 * over one shared connection. Every method passes a hub method name string and its own parameters,
 * in declaration order, to InvokeAsync<T> and returns that task unchanged, so the server's reply
 * is deserialized into T. No method keeps state beyond the connection, adds validation, or needs
 * another method to be called first. The server binds arguments by position and finds the method
 * by its string name, so each call's name and argument order must stay in step with the server
 * hub's method signature.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Interfaces;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <summary>
        /// Each method returns the InvokeAsync task directly instead of awaiting it, so no async
        /// state machine is built here. Any failure, such as an exception thrown by the server
        /// method or an inactive connection, surfaces only when the caller awaits the returned
        /// task.
        /// </summary>
        public Task<LocationType> LocationType_FindByIdAsync(Guid id, string[] includes)
        {
            // The string must match the server hub method name exactly. Renaming the C# method
            // does not rename the invocation, and a mismatch shows up only at run time, when the
            // server rejects the call.
            return connection.InvokeAsync<LocationType>("LocationType_FindByIdAsync", id, includes);
        }

        /// <summary>
        /// includeDeleted is forwarded as given. Any filtering of deleted records happens on the
        /// server, because this proxy only forwards the flag.
        /// </summary>
        public Task<List<LocationType>> LocationType_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<LocationType>>("LocationType_GetAllAsync", includes, includeDeleted);
        }

        /// <summary>
        /// The cutoff DateTime is encoded by the hub protocol's serializer. This method does no
        /// conversion to UTC or local time, so the DateTime's Kind reaches the server however that
        /// protocol encodes it.
        /// </summary>
        public Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<LocationType>>("LocationType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        /// <summary>
        /// A null returned by the server comes back as a null Lot, not as an exception, since the
        /// proxy adds no check on the result.
        /// </summary>
        public Task<Lot> Lot_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<Lot>("Lot_FindByIdAsync", id, includes);
        }

        /// <summary>
        /// ids is an IEnumerable, so a lazy sequence is enumerated only when the invocation is
        /// serialized. Any query or side effect behind it runs at that point, and an empty sequence
        /// is sent as an empty array.
        /// </summary>
        public Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes)
        {
            return connection.InvokeAsync<List<Lot>>("Lot_GetByIdsAsync", ids, includes);
        }

        /// <summary>
        /// The order is search, filter, includes, includeDeleted. Reordering these would still
        /// compile here but would bind the wrong values on the server, or fail to bind, because
        /// binding goes by position.
        /// </summary>
        public Task<List<Lot>> Lot_GetAllAsync(string search, LotFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Lot>>("Lot_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// The nullable return type lets the server answer with no date. That arrives as a
        /// DateTime? without a value, so callers must handle the empty case themselves.
        /// </summary>
        public Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter filter, bool includeDeleted)
        {
            return connection.InvokeAsync<DateTime?>("Lot_GetLastUpdatedAtAsync", filter, includeDeleted);
        }

        public Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Lot>>("Lot_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
        }

        /// <summary>
        /// pageNumber and pageSize are not checked here. Zero or negative values go to the server
        /// unchanged, and the PaginatedResult&lt;Lot&gt; holds whatever the server serializes back.
        /// </summary>
        public Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes)
        {
            return connection.InvokeAsync<PaginatedResult<Lot>>("Lot_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        }

        /// <summary>
        /// The Guid comes from the server's reply. The proxy does not write it back onto the lot
        /// object that was passed in.
        /// </summary>
        public Task<Guid> Lot_SaveAsync(Lot lot)
        {
            return connection.InvokeAsync<Guid>("Lot_SaveAsync", lot);
        }

        /// <summary>
        /// The whole list travels in one invocation message, so a long list makes one large message
        /// rather than several calls. The returned list holds newly deserialized objects, not the
        /// instances passed in.
        /// </summary>
        public Task<List<Lot>> Lot_SyncManyAsync(List<Lot> lots)
        {
            return connection.InvokeAsync<List<Lot>>("Lot_SyncManyAsync", lots);
        }

        public Task<LotType> LotType_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<LotType>("LotType_FindByIdAsync", id, includes);
        }

        public Task<List<LotType>> LotType_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<LotType>>("LotType_GetAllAsync", includes, includeDeleted);
        }

        public Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<LotType>>("LotType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        public Task<OfflineShipment> OfflineShipment_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<OfflineShipment>("OfflineShipment_FindByIdAsync", id, includes);
        }

        /// <summary>
        /// The barcode is sent exactly as given. No trimming, case change or format check happens
        /// in this proxy.
        /// </summary>
        public Task<OfflineShipment> OfflineShipment_FindByBarcodeAsync(string barcode, string[] includes)
        {
            return connection.InvokeAsync<OfflineShipment>("OfflineShipment_FindByBarcodeAsync", barcode, includes);
        }

        /// <summary>
        /// search and filter are nullable here, and a null is passed through as a null argument in
        /// its position.
        /// </summary>
        public Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string? search, OfflineShipmentFilter? filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<OfflineShipment>>("OfflineShipment_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// The server's count is deserialized into an int, so the server method's return value must
        /// fit that type.
        /// </summary>
        public Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter? filter, bool includeDeleted)
        {
            return connection.InvokeAsync<int>("OfflineShipment_GetCountAsync", filter, includeDeleted);
        }

        /// <summary>
        /// The parameter name plays no part in the call. Only the hub method name and the
        /// argument's position bind it on the server.
        /// </summary>
        public Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping)
        {
            return connection.InvokeAsync<Guid>("OfflineShipment_SaveAsync", offlineShipping);
        }

        /// <summary>
        /// Three arguments are sent in the order packSpecProduct, quantity, locationId. The decimal
        /// quantity is carried by the hub protocol's own number encoding, and nothing here rounds
        /// or checks it.
        /// </summary>
        public Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
        {
            return connection.InvokeAsync<List<PackagingMaterialStockModel>>("PackagingMaterial_GetPackagingMaterialStockAsync", packSpecProduct, quantity, locationId);
        }

        public Task<PackagingMaterialType> PackagingMaterialType_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<PackagingMaterialType>("PackagingMaterialType_FindByIdAsync", id, includes);
        }

        public Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<PackagingMaterialType>>("PackagingMaterialType_GetAllAsync", includes, includeDeleted);
        }

        public Task<PackSpec> PackSpec_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<PackSpec>("PackSpec_FindByIdAsync", id, includes);
        }

        public Task<PackSpec> PackSpec_FindByCodeAsync(string code, string[] includes)
        {
            return connection.InvokeAsync<PackSpec>("PackSpec_FindByCodeAsync", code, includes);
        }

        public Task<List<PackSpec>> PackSpec_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<PackSpec>>("PackSpec_GetAllAsync", includes, includeDeleted);
        }

        public Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<PackSpec>>("PackSpec_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        public Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes)
        {
            return connection.InvokeAsync<PaginatedResult<PackSpec>>("PackSpec_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        }

        /// <summary>
        /// Ordering is sent as a list of SerializableOrderCriterion values. It therefore has to be
        /// plain data that the hub protocol can serialize, not a query expression.
        /// </summary>
        public Task<PackSpec> PackSpec_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<PackSpec>("PackSpec_GetFirstAsync", orderCriteria, includes);
        }

        public Task<PackSpec> PackSpec_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<PackSpec>("PackSpec_GetLastAsync", orderCriteria, includes);
        }

        /// <summary>
        /// currentId goes first, ahead of orderCriteria and includes, matching the positional order
        /// the server method expects. GetPrevious below uses the same layout under its own hub
        /// method name.
        /// </summary>
        public Task<PackSpec> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<PackSpec>("PackSpec_GetNextAsync", currentId, orderCriteria, includes);
        }

        public Task<PackSpec> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<PackSpec>("PackSpec_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        /// <summary>
        /// Add and Update are separate hub methods that both return a Guid. The caller picks one by
        /// calling the matching method, and this proxy does not check whether packSpec already
        /// exists.
        /// </summary>
        public Task<Guid> PackSpec_AddAsync(PackSpec packSpec)
        {
            return connection.InvokeAsync<Guid>("PackSpec_AddAsync", packSpec);
        }

        public Task<Guid> PackSpec_UpdateAsync(PackSpec packSpec)
        {
            return connection.InvokeAsync<Guid>("PackSpec_UpdateAsync", packSpec);
        }

        /// <summary>
        /// The whole entity is serialized into the message rather than just its id. The bool result
        /// is whatever the server returns.
        /// </summary>
        public Task<bool> PackSpec_DeleteAsync(PackSpec packSpec)
        {
            return connection.InvokeAsync<bool>("PackSpec_DeleteAsync", packSpec);
        }

        public Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<PackSpecLevel>>("PackSpecLevel_GetAllAsync", includes, includeDeleted);
        }

        public Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<PackSpecMaterial>>("PackSpecMaterial_GetAllAsync", includes, includeDeleted);
        }

        /// <summary>
        /// productId is the only key sent alongside includes. An empty list in the reply
        /// deserializes as an empty List&lt;PackSpecProduct&gt;.
        /// </summary>
        public Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[] includes)
        {
            return connection.InvokeAsync<List<PackSpecProduct>>("PackSpecProduct_GetByProductIdAsync", productId, includes);
        }

        public Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<PackSpecProduct>>("PackSpecProduct_GetAllAsync", includes, includeDeleted);
        }

        public Task<Product> Product_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_FindByIdAsync", id, includes);
        }

        public Task<Product> Product_FindByReferenceAsync(string reference, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_FindByReferenceAsync", reference, includes);
        }

        public Task<Product> Product_FindByBarcodeAsync(string barcode, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_FindByBarcodeAsync", barcode, includes);
        }

        /// <summary>
        /// supplierId and reference are both forwarded, in that order. The server needs both,
        /// because this proxy does not combine or check them.
        /// </summary>
        public Task<Product> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_FindBySupplierReferenceAsync", supplierId, reference, includes);
        }

        public Task<Product> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_FindBySupplierGTINAsync", supplierId, gtin, includes);
        }

        /// <summary>
        /// Unlike Product_FindBySupplierGTINAsync, this call sends only the gtin and includes, with
        /// no supplier id.
        /// </summary>
        public Task<Product> Product_FindByPackagingGTINAsync(string gtin, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_FindByPackagingGTINAsync", gtin, includes);
        }

        public Task<List<Product>> Product_GetAllAsync(string search, ProductFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Product>>("Product_GetAllAsync", search, filter, includes, includeDeleted);
        }

        public Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Product>>("Product_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        /// <summary>
        /// Unlike the Lot and PackSpec paginated calls, this one also sends filter between search
        /// and includes, giving five positional arguments.
        /// </summary>
        public Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string? search, ProductFilter filter, string[] includes)
        {
            return connection.InvokeAsync<PaginatedResult<Product>>("Product_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        }

        public Task<Product> Product_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_GetFirstAsync", orderCriteria, includes);
        }

        public Task<Product> Product_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_GetLastAsync", orderCriteria, includes);
        }

        public Task<Product> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_GetNextAsync", currentId, orderCriteria, includes);
        }

        public Task<Product> Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Product>("Product_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        public Task<Guid> Product_AddAsync(Product product)
        {
            return connection.InvokeAsync<Guid>("Product_AddAsync", product);
        }

        public Task<Guid> Product_UpdateAsync(Product product)
        {
            return connection.InvokeAsync<Guid>("Product_UpdateAsync", product);
        }

        public Task<bool> Product_DeleteAsync(Product product)
        {
            return connection.InvokeAsync<bool>("Product_DeleteAsync", product);
        }

        /// <summary>
        /// The reply is a single SaveManyResult rather than a list of entities, unlike
        /// Lot_SyncManyAsync, which returns List&lt;Lot&gt;.
        /// </summary>
        public Task<SaveManyResult> Product_SaveManyAsync(List<Product> products)
        {
            return connection.InvokeAsync<SaveManyResult>("Product_SaveManyAsync", products);
        }

        /// <summary>
        /// Both search and filter may be null and are forwarded unchanged in their positions.
        /// </summary>
        public Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string? search, ProductHandlingUnitTypeMappingFilter? filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetAllAsync", search, filter, includes, includeDeleted);
        }

        public Task<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<ProductHandlingUnitTypeMapping>("ProductHandlingUnitTypeMapping_FindByIdAsync", id, includes);
        }

        public Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        public Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes)
        {
            return connection.InvokeAsync<PaginatedResult<ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        }

        /// <summary>
        /// The add, update and delete calls for this mapping follow the same pattern as Product.
        /// The first two return the server's Guid, and delete returns the server's bool.
        /// </summary>
        public Task<Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            return connection.InvokeAsync<Guid>("ProductHandlingUnitTypeMapping_AddAsync", productHandlingUnitTypeMapping);
        }

        public Task<Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            return connection.InvokeAsync<Guid>("ProductHandlingUnitTypeMapping_UpdateAsync", productHandlingUnitTypeMapping);
        }

        public Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            return connection.InvokeAsync<bool>("ProductHandlingUnitTypeMapping_DeleteAsync", productHandlingUnitTypeMapping);
        }

        public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(string? search, ProductEggSizeMappingFilter? filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<ProductEggSizeMapping>>("ProductEggSizeMapping_GetAllAsync", search, filter, includes, includeDeleted);
        }

        public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<ProductEggSizeMapping>>("ProductEggSizeMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        /// <summary>
        /// The same find-by-id pattern as the other entities. The hub method name string must match
        /// the server's name for this mapping type.
        /// </summary>
        public Task<ProductEggSizeMapping> ProductEggSizeMapping_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<ProductEggSizeMapping>("ProductEggSizeMapping_FindByIdAsync", id, includes);
        }
    }
}
