/*
 * Forwards calls on the hub interface to a SignalR server. Every method passes its arguments, in
 * the order they are declared, to the connection's InvokeAsync, together with a string equal to
 * its own name and the result type to deserialize. It returns that task without awaiting it. The
 * only shared state is the connection that every method uses. No method depends on another having
 * been called first, but InvokeAsync throws InvalidOperationException if the connection has not
 * been started.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <summary>
        /// Each method returns the InvokeAsync task directly instead of awaiting it, so errors show
        /// up only when the caller awaits, and an exception thrown by the server method arrives as
        /// a HubException. The string literal must match the server hub method name, and arguments
        /// are bound by position. Renaming a method or reordering its arguments here without the
        /// same change on the server therefore compiles but fails at run time.
        /// </summary>
        public Task<EggProducerSite> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<EggProducerSite>("EggProducerSite_GetNextAsync", currentId, orderCriteria, includes);
        /// <summary>
        /// No ordering happens on the client. The criteria list and the includes array are
        /// serialized exactly as given, so an empty list is sent as empty and a null array as null.
        /// </summary>
        public Task<EggProducerSite> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<EggProducerSite>("EggProducerSite_GetPreviousAsync", currentId, orderCriteria, includes);
        /// <summary>
        /// Only a Guid comes back. The entity passed in is serialized into the invocation and is
        /// never written to from the reply, so a caller that needs the resulting id must read it
        /// from the returned task.
        /// </summary>
        public Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggProducerSite) =>
            connection.InvokeAsync<Guid>("EggProducerSite_AddAsync", eggProducerSite);
        public Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggProducerSite) =>
            connection.InvokeAsync<Guid>("EggProducerSite_UpdateAsync", eggProducerSite);
        public Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggProducerSite) =>
            connection.InvokeAsync<Guid>("EggProducerSite_SaveAsync", eggProducerSite);
        /// <summary>
        /// The bool result is returned as deserialized; a false reply is not turned into an
        /// exception, so callers have to check the value themselves.
        /// </summary>
        public Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggProducerSite) =>
            connection.InvokeAsync<bool>("EggProducerSite_DeleteAsync", eggProducerSite);
        /// <summary>
        /// Neither includes nor includeDeleted is altered or defaulted here; a null includes array
        /// reaches the server as null rather than as an empty array.
        /// </summary>
        public Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<EggProductionSystem>>("EggProductionSystem_GetAllAsync", includes, includeDeleted);
        /// <summary>
        /// The DateTime is handed to the hub protocol with no conversion to or from UTC, so the
        /// Kind the caller sets decides how the value is serialized.
        /// </summary>
        public Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<EggProductionSystem>>("EggProductionSystem_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<EggSize> EggSize_FindByIdAsync(Guid id, string[] includes) =>
            connection.InvokeAsync<EggSize>("EggSize_FindByIdAsync", id, includes);
        public Task<List<EggSize>> EggSize_GetAllAsync(string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<EggSize>>("EggSize_GetAllAsync", includes, includeDeleted);
        /// <summary>
        /// There is no range check on pageNumber or pageSize. Zero, negative or very large values
        /// reach the server unchanged, and a null search is sent as null.
        /// </summary>
        public Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) =>
            connection.InvokeAsync<PaginatedResult<EggSize>>("EggSize_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        /// <summary>
        /// First and Last take only ordering criteria and includes, with no current id. Next and
        /// Previous add the current id as the leading argument.
        /// </summary>
        public Task<EggSize> EggSize_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<EggSize>("EggSize_GetFirstAsync", orderCriteria, includes);
        public Task<EggSize> EggSize_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<EggSize>("EggSize_GetLastAsync", orderCriteria, includes);
        public Task<EggSize> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<EggSize>("EggSize_GetNextAsync", currentId, orderCriteria, includes);
        public Task<EggSize> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<EggSize>("EggSize_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> EggSize_SaveAsync(EggSize eggSize) =>
            connection.InvokeAsync<Guid>("EggSize_SaveAsync", eggSize);
        public Task<Employee> Employee_FindByIdAsync(Guid id, string[] includes) =>
            connection.InvokeAsync<Employee>("Employee_FindByIdAsync", id, includes);
        /// <summary>
        /// The code is forwarded with no trimming or case change, so any normalising has to happen
        /// before this call.
        /// </summary>
        public Task<Employee> Employee_FindByCodeAsync(string code, string[] includes) =>
            connection.InvokeAsync<Employee>("Employee_FindByCodeAsync", code, includes);
        public Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<Employee>>("Employee_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<List<Employee>> Employee_GetAllAsync(string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<Employee>>("Employee_GetAllAsync", includes, includeDeleted);
        public Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) =>
            connection.InvokeAsync<PaginatedResult<Employee>>("Employee_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        public Task<Employee> Employee_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Employee>("Employee_GetFirstAsync", orderCriteria, includes);
        public Task<Employee> Employee_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Employee>("Employee_GetLastAsync", orderCriteria, includes);
        public Task<Employee> Employee_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Employee>("Employee_GetNextAsync", currentId, orderCriteria, includes);
        public Task<Employee> Employee_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Employee>("Employee_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> Employee_AddAsync(Employee employee) =>
            connection.InvokeAsync<Guid>("Employee_AddAsync", employee);
        public Task<Guid> Employee_UpdateAsync(Employee employee) =>
            connection.InvokeAsync<Guid>("Employee_UpdateAsync", employee);
        public Task<bool> Employee_DeleteAsync(Employee employee) =>
            connection.InvokeAsync<bool>("Employee_DeleteAsync", employee);
        /// <summary>
        /// The whole list goes out as one invocation message. A large list makes one large message,
        /// which is subject to any maximum message size the connection or server enforces.
        /// </summary>
        public Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employees) =>
            connection.InvokeAsync<SaveManyResult>("Employee_SaveManyAsync", employees);
        public Task<HandlingUnit> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[] includes) =>
            connection.InvokeAsync<HandlingUnit>("HandlingUnit_FindByIdAsync", handlingUnitId, includes);
        public Task<HandlingUnit> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[] includes) =>
            connection.InvokeAsync<HandlingUnit>("HandlingUnit_FindByLabelCodeAsync", labelCode, includes);
        /// <summary>
        /// search and filter are serialized side by side. The proxy neither merges nor validates
        /// them, so any conflict between the two is left to the server.
        /// </summary>
        public Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string? search, HandlingUnitFilter filter, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_GetAllAsync", search, filter, includes, includeDeleted);
        /// <summary>
        /// The nullable type argument lets a null completion result deserialize as null. A
        /// non-nullable DateTime would fail to deserialize a null reply.
        /// </summary>
        public Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter filter, bool includeDeleted) =>
            connection.InvokeAsync<DateTime?>("HandlingUnit_GetLastUpdatedAtAsync", filter, includeDeleted);
        public Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter filter, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
        /// <summary>
        /// ids is enumerated only when the hub protocol serializes the invocation. A deferred LINQ
        /// query therefore runs at that point, and any duplicate ids are sent unchanged.
        /// </summary>
        public Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes) =>
            connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_GetByIdsAsync", ids, includes);
        public Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit) =>
            connection.InvokeAsync<Guid>("HandlingUnit_SaveAsync", handlingUnit);
        /// <summary>
        /// The reply is a new list of deserialized HandlingUnit objects, not the instances passed
        /// in. Callers that keep their own references must replace them with the returned ones to
        /// see any server-side changes.
        /// </summary>
        public Task<List<HandlingUnit>> HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits) =>
            connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_SyncManyAsync", handlingUnits);
        public Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<HandlingUnitType>>("HandlingUnitType_GetAllAsync", includes, includeDeleted);
        public Task<HandlingUnitType> HandlingUnitType_FindByIdAsync(Guid id, string[] includes) =>
            connection.InvokeAsync<HandlingUnitType>("HandlingUnitType_FindByIdAsync", id, includes);
        public Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<HandlingUnitType>>("HandlingUnitType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) =>
            connection.InvokeAsync<PaginatedResult<HandlingUnitType>>("HandlingUnitType_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        public Task<HandlingUnitType> HandlingUnitType_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<HandlingUnitType>("HandlingUnitType_GetFirstAsync", orderCriteria, includes);
        public Task<HandlingUnitType> HandlingUnitType_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<HandlingUnitType>("HandlingUnitType_GetLastAsync", orderCriteria, includes);
        public Task<HandlingUnitType> HandlingUnitType_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<HandlingUnitType>("HandlingUnitType_GetNextAsync", currentId, orderCriteria, includes);
        public Task<HandlingUnitType> HandlingUnitType_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<HandlingUnitType>("HandlingUnitType_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType) =>
            connection.InvokeAsync<Guid>("HandlingUnitType_AddAsync", handlingUnitType);
        public Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType) =>
            connection.InvokeAsync<Guid>("HandlingUnitType_UpdateAsync", handlingUnitType);
        public Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType) =>
            connection.InvokeAsync<bool>("HandlingUnitType_DeleteAsync", handlingUnitType);
        /// <summary>
        /// The two bools are positional. Swapping includeNegative and useOperationalUom in this
        /// argument list would still compile but give the server the wrong flags.
        /// </summary>
        public Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter filter, bool includeNegative, bool useOperationalUom) =>
            connection.InvokeAsync<List<StockLevel>>("Inventory_GetStockLevelsAsync", filter, includeNegative, useOperationalUom);
        /// <summary>
        /// A null productTypeId is sent as null. Whatever that means on the server, the proxy does
        /// not replace it with Guid.Empty.
        /// </summary>
        public Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId, string[] includes) =>
            connection.InvokeAsync<List<HandlingUnit>>("Inventory_GetHandlingUnitsInLocationAsync", locationId, productTypeId, includes);
        public Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter filter) =>
            connection.InvokeAsync<List<StockMovement>>("Inventory_GetStockHistoryAsync", filter);
        public Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId) =>
            connection.InvokeAsync<StockBalance>("Inventory_GetStockBalanceAsync", productId);
        /// <summary>
        /// The result is a Dictionary, so reading a product id the reply does not contain with the
        /// indexer throws KeyNotFoundException. TryGetValue avoids that.
        /// </summary>
        public Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter filter) =>
            connection.InvokeAsync<Dictionary<Guid, decimal>>("Inventory_GetCurrentStockForProductsAsync", filter);
        /// <summary>
        /// Unlike the dictionary above, this reply is a list, so several entries for the same
        /// product can be held side by side, one per item.
        /// </summary>
        public Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter filter) =>
            connection.InvokeAsync<List<ProductQuantity>>("Inventory_GetCurrentStockForProductsAndPackagingsAsync", filter);
        public Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[] includes) =>
            connection.InvokeAsync<List<Location>>("Location_GetVirtualForEggGraderAsync", eggGraderId, includes);
        /// <summary>
        /// When the server returns null, the task completes with null despite the non-nullable
        /// return type, because the proxy adds no null check.
        /// </summary>
        public Task<Location> Location_FindByIdAsync(Guid id, string[] includes) =>
            connection.InvokeAsync<Location>("Location_FindByIdAsync", id, includes);
        public Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<Location>>("Location_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<List<Location>> Location_GetAllAsync(string? search, LocationFilter filter, string[] includes, bool includeDeleted) =>
            connection.InvokeAsync<List<Location>>("Location_GetAllAsync", search, filter, includes, includeDeleted);
        /// <summary>
        /// This signature puts a LocationFilter between search and includes. The five arguments
        /// must keep exactly this sequence to line up with the server method's parameters.
        /// </summary>
        public Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search, LocationFilter filter, string[] includes) =>
            connection.InvokeAsync<PaginatedResult<Location>>("Location_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        public Task<Location> Location_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Location>("Location_GetFirstAsync", orderCriteria, includes);
        public Task<Location> Location_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Location>("Location_GetLastAsync", orderCriteria, includes);
        /// <summary>
        /// As with the other entities, the id and the criteria are sent as given; stepping back and
        /// forth only stays consistent if the same criteria list is passed to both Next and
        /// Previous.
        /// </summary>
        public Task<Location> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Location>("Location_GetNextAsync", currentId, orderCriteria, includes);
        public Task<Location> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) =>
            connection.InvokeAsync<Location>("Location_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> Location_AddAsync(Location location) =>
            connection.InvokeAsync<Guid>("Location_AddAsync", location);
        public Task<Guid> Location_UpdateAsync(Location location) =>
            connection.InvokeAsync<Guid>("Location_UpdateAsync", location);
        /// <summary>
        /// Delete sends the whole Location rather than just its id, so the full object, including
        /// any loaded related data, is serialized into the invocation.
        /// </summary>
        public Task<bool> Location_DeleteAsync(Location location) =>
            connection.InvokeAsync<bool>("Location_DeleteAsync", location);
    }
}
