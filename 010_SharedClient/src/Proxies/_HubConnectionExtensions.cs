/*
 * Implements the hub interface on the client as a thin proxy. Each method passes a string equal to
 * its own name, plus its arguments in declaration order, to InvokeAsync on the connection field,
 * and returns that task unchanged. No method awaits, checks, caches or reshapes anything, so every
 * rule about ids, includes, filters and deletion is enforced on the far side of the call. The only
 * shared state is connection, which every member uses. No member takes a CancellationToken, so
 * callers cannot cancel a call through this proxy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Common;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : Shared.Interfaces.IApiHub
    {
        /// <summary>
        /// The string literal must stay identical to the server hub method name, because SignalR
        /// picks the target by that name. Arguments travel by position, not by parameter name, so
        /// id must stay ahead of includes even if either parameter is renamed. The generic
        /// InvokeAsync deserializes the reply into the list type.
        /// </summary>
        public Task<List<Shared.Common.Entities.ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(global::System.Guid id, string[] includes) => connection.InvokeAsync<List<Shared.Common.Entities.ProductEggSizeMapping>>("ProductEggSizeMapping_GetByProductIdAsync", id, includes);
        /// <summary>
        /// The entity is serialized for the call, so an id the server assigns never appears on the
        /// object the caller passed in. It reaches the caller only through the returned Guid.
        /// </summary>
        public Task<global::System.Guid> ProductEggSizeMapping_AddAsync(Shared.Common.Entities.ProductEggSizeMapping ProductEggSizeMapping) => connection.InvokeAsync<global::System.Guid>("ProductEggSizeMapping_AddAsync", ProductEggSizeMapping);
        /// <summary>
        /// Update follows the same pattern as Add: the whole entity goes out and a Guid taken from
        /// the server's reply comes back.
        /// </summary>
        public Task<global::System.Guid> ProductEggSizeMapping_UpdateAsync(Shared.Common.Entities.ProductEggSizeMapping ProductEggSizeMapping) => connection.InvokeAsync<global::System.Guid>("ProductEggSizeMapping_UpdateAsync", ProductEggSizeMapping);
        /// <summary>
        /// Delete sends the full entity rather than just its id and returns the server's bool. A
        /// false result arrives as a normally completed task, while an exception on the server
        /// faults the task instead.
        /// </summary>
        public Task<bool> ProductEggSizeMapping_DeleteAsync(Shared.Common.Entities.ProductEggSizeMapping ProductEggSizeMapping) => connection.InvokeAsync<bool>("ProductEggSizeMapping_DeleteAsync", ProductEggSizeMapping);
        /// <summary>
        /// The includes array is forwarded untouched, whether it is null, empty or full, and the
        /// server alone decides what its entries mean.
        /// </summary>
        public Task<Shared.Common.Entities.ProductionBatch> ProductionBatch_FindByIdAsync(global::System.Guid productionBatchId, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.ProductionBatch>("ProductionBatch_FindByIdAsync", productionBatchId, includes);
        /// <summary>
        /// Arguments go out as search, filter, includes, includeDeleted, and the server method has
        /// to accept them in that same order. Reordering parameters here without changing the
        /// server would misbind the values, not fail to compile.
        /// </summary>
        public Task<List<Shared.Common.Entities.ProductionBatch>> ProductionBatch_GetAllAsync(string search, Shared.Common.Filters.ProductionBatchFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductionBatch>>("ProductionBatch_GetAllAsync", search, filter, includes, includeDeleted);
        /// <summary>
        /// A single Save call stands in for separate add and update calls. The Guid comes from the
        /// server's reply.
        /// </summary>
        public Task<global::System.Guid> ProductionBatch_SaveAsync(Shared.Common.Entities.ProductionBatch productionBatch) => connection.InvokeAsync<global::System.Guid>("ProductionBatch_SaveAsync", productionBatch);
        public Task<List<Shared.Common.Entities.ProductPackaging>> ProductPackaging_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductPackaging>>("ProductPackaging_GetAllAsync", includes, includeDeleted);
        public Task<Shared.Common.Entities.ProductionRun> ProductionRun_FindByIdAsync(global::System.Guid id, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.ProductionRun>("ProductionRun_FindByIdAsync", id, includes);
        /// <summary>
        /// The nullable return means a null reply comes back as a null result rather than an error,
        /// so callers have to test it before use.
        /// </summary>
        public Task<Shared.Common.Entities.ProductionRun?> ProductionRun_FindUnfinishedAsync(global::System.Guid eggGraderId, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.ProductionRun?>("ProductionRun_FindUnfinishedAsync", eggGraderId, includes);
        public Task<List<Shared.Common.Entities.ProductionRun>> ProductionRun_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductionRun>>("ProductionRun_GetAllAsync", includes, includeDeleted);
        public Task<List<Shared.Common.Entities.ProductionRun>> ProductionRun_GetUnfinishedAsync(string[] includes) => connection.InvokeAsync<List<Shared.Common.Entities.ProductionRun>>("ProductionRun_GetUnfinishedAsync", includes);
        /// <summary>
        /// Members returning plain Task use the non-generic InvokeAsync. That task completes with
        /// no value once the server reports the invocation finished, and it faults if the server
        /// throws. The returnAllReplenishments flag is passed through as given.
        /// </summary>
        public Task ProductionRun_FinalizeProductionRunAsync(global::System.Guid productionRunId, bool returnAllReplenishments) => connection.InvokeAsync("ProductionRun_FinalizeProductionRunAsync", productionRunId, returnAllReplenishments);
        public Task<global::System.Guid> ProductionRun_SaveAsync(Shared.Common.Entities.ProductionRun productionRun) => connection.InvokeAsync<global::System.Guid>("ProductionRun_SaveAsync", productionRun);
        public Task ProductionRun_DeleteAsync(global::System.Guid productionRunId) => connection.InvokeAsync("ProductionRun_DeleteAsync", productionRunId);
        /// <summary>
        /// Each supply or product mutator is its own round trip carrying the run id first. This
        /// proxy does not queue or order calls, so a caller that needs AddSupply done before
        /// ActivateSupply must await the first task before sending the second.
        /// </summary>
        public Task ProductionRun_AddSupplyAsync(global::System.Guid productionRunId, Shared.Common.Entities.ProductionRunSupply productionRunSupply) => connection.InvokeAsync("ProductionRun_AddSupplyAsync", productionRunId, productionRunSupply);
        public Task ProductionRun_RemoveSupplyAsync(global::System.Guid productionRunId, global::System.Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_RemoveSupplyAsync", productionRunId, productionRunSupplyId);
        public Task ProductionRun_ActivateSupplyAsync(global::System.Guid productionRunId, global::System.Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_ActivateSupplyAsync", productionRunId, productionRunSupplyId);
        /// <summary>
        /// Move up and move down send only the run id and supply id, with no position, so the
        /// server computes the new order.
        /// </summary>
        public Task ProductionRun_MoveSupplyUpAsync(global::System.Guid productionRunId, global::System.Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_MoveSupplyUpAsync", productionRunId, productionRunSupplyId);
        public Task ProductionRun_MoveSupplyDownAsync(global::System.Guid productionRunId, global::System.Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_MoveSupplyDownAsync", productionRunId, productionRunSupplyId);
        /// <summary>
        /// Add and update send the whole product entity as the second positional argument after the
        /// run id.
        /// </summary>
        public Task ProductionRun_AddProductAsync(global::System.Guid productionRunId, Shared.Common.Entities.ProductionRunProduct productionRunProduct) => connection.InvokeAsync("ProductionRun_AddProductAsync", productionRunId, productionRunProduct);
        public Task ProductionRun_UpdateProductAsync(global::System.Guid productionRunId, Shared.Common.Entities.ProductionRunProduct productionRunProduct) => connection.InvokeAsync("ProductionRun_UpdateProductAsync", productionRunId, productionRunProduct);
        /// <summary>
        /// Start, pause, remove and finish all share the shape of run id then product id. Only the
        /// method name string tells them apart.
        /// </summary>
        public Task ProductionRun_StartProductAsync(global::System.Guid productionRunId, global::System.Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_StartProductAsync", productionRunId, productionRunProductId);
        public Task ProductionRun_PauseProductAsync(global::System.Guid productionRunId, global::System.Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_PauseProductAsync", productionRunId, productionRunProductId);
        public Task ProductionRun_RemoveProductAsync(global::System.Guid productionRunId, global::System.Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_RemoveProductAsync", productionRunId, productionRunProductId);
        public Task ProductionRun_FinishProductAsync(global::System.Guid productionRunId, global::System.Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_FinishProductAsync", productionRunId, productionRunProductId);
        /// <summary>
        /// Only the run id is sent. Which products get started is chosen entirely by the server.
        /// </summary>
        public Task ProductionRun_StartAllProductsAsync(global::System.Guid productionRunId) => connection.InvokeAsync("ProductionRun_StartAllProductsAsync", productionRunId);
        /// <summary>
        /// The decimal quantity is passed unchanged, with no sign or range check. For example, 0 or
        /// -5 would be sent exactly as given.
        /// </summary>
        public Task ProductionRun_AddReplenishmentAsync(global::System.Guid productionRunId, Shared.Common.ValueObjects.StockLevelReference stockLevelReference, decimal quantity) => connection.InvokeAsync("ProductionRun_AddReplenishmentAsync", productionRunId, stockLevelReference, quantity);
        /// <summary>
        /// This has the same shape as AddReplenishment, with destinationLocationId added as the
        /// fourth positional argument.
        /// </summary>
        public Task ProductionRun_ReturnReplenishmentAsync(global::System.Guid productionRunId, Shared.Common.ValueObjects.StockLevelReference stockLevelReference, decimal quantity, global::System.Guid destinationLocationId) => connection.InvokeAsync("ProductionRun_ReturnReplenishmentAsync", productionRunId, stockLevelReference, quantity, destinationLocationId);
        /// <summary>
        /// Unlike the finalize call with returnAllReplenishments set, this sends the run id alone.
        /// </summary>
        public Task ProductionRun_ReturnAllReplenishmentsAsync(global::System.Guid productionRunId) => connection.InvokeAsync("ProductionRun_ReturnAllReplenishmentsAsync", productionRunId);
        /// <summary>
        /// Labeling and confirmation by scan identify the run through the egg grader id, not a run
        /// id, together with the batch code, gtin and box code strings. The Guid returned is
        /// whatever the server replies.
        /// </summary>
        public Task<global::System.Guid> ProductionRun_ReportBoxLabeledAsync(global::System.Guid eggGraderId, string productionBatchCode, string gtin, string boxCode) => connection.InvokeAsync<global::System.Guid>("ProductionRun_ReportBoxLabeledAsync", eggGraderId, productionBatchCode, gtin, boxCode);
        public Task<global::System.Guid> ProductionRun_ConfirmBoxAsync(global::System.Guid eggGraderId, string productionBatchCode, string gtin, string boxCode) => connection.InvokeAsync<global::System.Guid>("ProductionRun_ConfirmBoxAsync", eggGraderId, productionBatchCode, gtin, boxCode);
        /// <summary>
        /// Only this box call declares gtin as nullable, so a null gtin is a permitted input here.
        /// The nullable string result must be checked by the caller.
        /// </summary>
        public Task<string?> ProductionRun_ConfirmBoxManualAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, string? gtin) => connection.InvokeAsync<string?>("ProductionRun_ConfirmBoxManualAsync", productionRunId, productionBatchId, gtin);
        /// <summary>
        /// The int quantity is forwarded unchecked. The result is a nullable list, so a null reply
        /// and an empty list are distinct outcomes for the caller.
        /// </summary>
        public Task<List<string>?> ProductionRun_PreprintBoxesAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity) => connection.InvokeAsync<List<string>?>("ProductionRun_PreprintBoxesAsync", productionRunId, productionBatchId, gtin, quantity);
        /// <summary>
        /// The simulated variants take run id and batch id instead of grader id and codes, and
        /// return a nullable string.
        /// </summary>
        public Task<string?> ProductionRun_ReportBoxLabeledSimulatedAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin) => connection.InvokeAsync<string?>("ProductionRun_ReportBoxLabeledSimulatedAsync", productionRunId, productionBatchId, gtin);
        public Task<string?> ProductionRun_ConfirmBoxSimulatedAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin) => connection.InvokeAsync<string?>("ProductionRun_ConfirmBoxSimulatedAsync", productionRunId, productionBatchId, gtin);
        /// <summary>
        /// The new trade lot code string is sent as given, with no trimming or emptiness check
        /// here.
        /// </summary>
        public Task ProductionRun_ChangeBatchTradeLotCodeAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, string newTradeLotCode) => connection.InvokeAsync("ProductionRun_ChangeBatchTradeLotCodeAsync", productionRunId, productionBatchId, newTradeLotCode);
        /// <summary>
        /// The bool value is the third positional argument and is forwarded unchanged, whether true
        /// or false.
        /// </summary>
        public Task ProductionRun_SetBatchAwaitingConfirmationAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, bool value) => connection.InvokeAsync("ProductionRun_SetBatchAwaitingConfirmationAsync", productionRunId, productionBatchId, value);
        /// <summary>
        /// The parameter named id holds the same first position that neighbouring batch methods
        /// call productionRunId. Only the position reaches the server, so the name has no effect on
        /// the call.
        /// </summary>
        public Task ProductionRun_ConfirmBatchFinishedProductsAsync(global::System.Guid id, global::System.Guid productionBatchId) => connection.InvokeAsync("ProductionRun_ConfirmBatchFinishedProductsAsync", id, productionBatchId);
        public Task ProductionRun_ConfirmBatchByproductsAsync(global::System.Guid id, global::System.Guid productionBatchId) => connection.InvokeAsync("ProductionRun_ConfirmBatchByproductsAsync", id, productionBatchId);
        /// <summary>
        /// Five arguments are sent in order. crackedQuantity and dirtyQuantity are both decimal, so
        /// swapping them at a call site compiles but sends, say, 3 cracked and 7 dirty as 7 cracked
        /// and 3 dirty.
        /// </summary>
        public Task ProductionRun_ConfirmSupplyBatchAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId, global::System.Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity) => connection.InvokeAsync("ProductionRun_ConfirmSupplyBatchAsync", productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);
        public Task ProductionRun_FinishBatchAsync(global::System.Guid productionRunId, global::System.Guid productionBatchId) => connection.InvokeAsync("ProductionRun_FinishBatchAsync", productionRunId, productionBatchId);
        /// <summary>
        /// Returns the server's bool for the given grader id. A false answer and a failed call are
        /// different outcomes, since a failure faults the task.
        /// </summary>
        public Task<bool> ProductionRun_IsEggGraderCommittedAsync(global::System.Guid eggGraderId) => connection.InvokeAsync<bool>("ProductionRun_IsEggGraderCommittedAsync", eggGraderId);
        /// <summary>
        /// The lookup lists from here to the product types take the same includes and
        /// includeDeleted pair, in that order.
        /// </summary>
        public Task<List<Shared.Common.Entities.ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductionRunStatus>>("ProductionRunStatus_GetAllAsync", includes, includeDeleted);
        public Task<List<Shared.Common.Entities.ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductionRunSupplyStatus>>("ProductionRunSupplyStatus_GetAllAsync", includes, includeDeleted);
        public Task<List<Shared.Common.Entities.ProductionState>> ProductionState_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductionState>>("ProductionState_GetAllAsync", includes, includeDeleted);
        public Task<List<Shared.Common.Entities.ProductType>> ProductType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.ProductType>>("ProductType_GetAllAsync", includes, includeDeleted);
        /// <summary>
        /// FindById declares a non-nullable result while FindByCode declares a nullable one. The
        /// call path is identical, and only the declared type differs.
        /// </summary>
        public Task<Shared.Common.Entities.Series> Series_FindByIdAsync(global::System.Guid id, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Series>("Series_FindByIdAsync", id, includes);
        public Task<Shared.Common.Entities.Series?> Series_FindByCodeAsync(string code, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Series?>("Series_FindByCodeAsync", code, includes);
        public Task<List<Shared.Common.Entities.Series>> Series_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.Series>>("Series_GetAllAsync", includes, includeDeleted);
        /// <summary>
        /// The DateTime is forwarded as-is with no conversion, so whatever Kind the caller set is
        /// what gets serialized.
        /// </summary>
        public Task<List<Shared.Common.Entities.Series>> Series_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.Series>>("Series_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        /// <summary>
        /// pageNumber and pageSize are forwarded without any range check, so values such as 0 or -1
        /// reach the server unchanged.
        /// </summary>
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes) => connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Series>>("Series_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        /// <summary>
        /// The ordering criteria list is serialized with each call, and the proxy keeps no cursor
        /// or state between calls.
        /// </summary>
        public Task<Shared.Common.Entities.Series?> Series_GetFirstAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Series?>("Series_GetFirstAsync", orderCriteria, includes);
        public Task<Shared.Common.Entities.Series?> Series_GetLastAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Series?>("Series_GetLastAsync", orderCriteria, includes);
        /// <summary>
        /// Next and previous have to carry currentId together with the full ordering on every call,
        /// since nothing here remembers the ordering used for earlier results.
        /// </summary>
        public Task<Shared.Common.Entities.Series?> Series_GetNextAsync(global::System.Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Series?>("Series_GetNextAsync", currentId, orderCriteria, includes);
        public Task<Shared.Common.Entities.Series?> Series_GetPreviousAsync(global::System.Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Series?>("Series_GetPreviousAsync", currentId, orderCriteria, includes);
        /// <summary>
        /// Series add, update and delete follow the same whole-entity pattern as the egg size
        /// mapping calls.
        /// </summary>
        public Task<global::System.Guid> Series_AddAsync(Shared.Common.Entities.Series series) => connection.InvokeAsync<global::System.Guid>("Series_AddAsync", series);
        public Task<global::System.Guid> Series_UpdateAsync(Shared.Common.Entities.Series series) => connection.InvokeAsync<global::System.Guid>("Series_UpdateAsync", series);
        public Task<bool> Series_DeleteAsync(Shared.Common.Entities.Series series) => connection.InvokeAsync<bool>("Series_DeleteAsync", series);
        public Task<Shared.Common.Entities.StockTrackingType> StockTrackingType_FindByIdAsync(global::System.Guid id, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.StockTrackingType>("StockTrackingType_FindByIdAsync", id, includes);
        public Task<List<Shared.Common.Entities.StockTrackingType>> StockTrackingType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.StockTrackingType>>("StockTrackingType_GetAllAsync", includes, includeDeleted);
        public Task<Shared.Common.Entities.Supplier> Supplier_FindByIdAsync(global::System.Guid id, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Supplier>("Supplier_FindByIdAsync", id, includes);
        public Task<Shared.Common.Entities.Supplier?> Supplier_FindByCodeAsync(string code, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Supplier?>("Supplier_FindByCodeAsync", code, includes);
        /// <summary>
        /// The supplier listing adds a SupplierFilter between search and includes, in the same slot
        /// the production batch listing uses for its filter.
        /// </summary>
        public Task<List<Shared.Common.Entities.Supplier>> Supplier_GetAllAsync(string search, Shared.Common.Filters.SupplierFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.Supplier>>("Supplier_GetAllAsync", search, filter, includes, includeDeleted);
        /// <summary>
        /// This takes the same since-date shape as the series call, with the DateTime forwarded
        /// unchanged.
        /// </summary>
        public Task<List<Shared.Common.Entities.Supplier>> Supplier_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Shared.Common.Entities.Supplier>>("Supplier_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        /// <summary>
        /// Unlike the series paging call, the filter sits between search and includes here. Both
        /// server signatures must match their own argument orders.
        /// </summary>
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string search, Shared.Common.Filters.SupplierFilter filter, string[] includes) => connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Supplier>>("Supplier_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        public Task<Shared.Common.Entities.Supplier?> Supplier_GetFirstAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Supplier?>("Supplier_GetFirstAsync", orderCriteria, includes);
        public Task<Shared.Common.Entities.Supplier?> Supplier_GetLastAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Supplier?>("Supplier_GetLastAsync", orderCriteria, includes);
        /// <summary>
        /// This supplier navigation has the same stateless shape as the series one, so the caller
        /// has to supply currentId and the ordering on every call.
        /// </summary>
        public Task<Shared.Common.Entities.Supplier?> Supplier_GetNextAsync(global::System.Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Supplier?>("Supplier_GetNextAsync", currentId, orderCriteria, includes);
        public Task<Shared.Common.Entities.Supplier?> Supplier_GetPreviousAsync(global::System.Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.Supplier?>("Supplier_GetPreviousAsync", currentId, orderCriteria, includes);
    }
}
