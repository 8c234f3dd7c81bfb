/*
 * Client-side production run service that sends each request to the API hub and, for every call
 * that changes data, announces the change through the entity event store. Read methods return the
 * hub's result as is and raise nothing. Each write awaits the hub call first and raises its event
 * only afterwards, so if the call throws, the exception propagates and no event is raised. Changes
 * to supplies, products, replenishments and batches are all reported as an update of the owning
 * production run, keyed by the run's id rather than the child's id.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiProductionRunService : IProductionRunService
    {
        /// <summary>
        /// Transport to the server; every method in this class goes through its Hub.
        /// </summary>
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Receives a created, updated or deleted event after each successful write; every event
        /// carries only a production run id.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        /// <summary>
        /// Both dependencies are stored without checks, so a null passed here only surfaces later,
        /// when a method first uses it.
        /// </summary>
        public ApiProductionRunService(
            IApiClient apiClient,
            IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        // Leitura

        public async Task<ProductionRun> FindByIdAsync(Guid id, string[] includes = null) =>
            await _apiClient.Hub.ProductionRun_FindByIdAsync(id, includes);

        /// <summary>
        /// Takes an egg grader id, not a run id, and asks the hub for that grader's unfinished run;
        /// includes is passed through unchanged.
        /// </summary>
        public async Task<ProductionRun> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[] includes = null) =>
            await _apiClient.Hub.ProductionRun_FindUnfinishedAsync(eggGraderId, includes);

        public async Task<List<ProductionRun>> GetAllAsync(string[] includes = null, bool includeDeleted = false) =>
            await _apiClient.Hub.ProductionRun_GetAllAsync(includes, includeDeleted);

        /// <summary>
        /// Unlike GetAllAsync there is no includeDeleted flag, and no filtering happens on the
        /// client; the hub call decides which runs count as unfinished.
        /// </summary>
        public async Task<List<ProductionRun>> GetUnfinishedAsync(string[] includes = null) =>
            await _apiClient.Hub.ProductionRun_GetUnfinishedAsync(includes);

        // CRUD

        public async Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
        {
            // The flag is forwarded as is, and the client raises the same single update event
            // either way, so the event alone does not say whether replenishments were returned.
            await _apiClient.Hub.ProductionRun_FinalizeProductionRunAsync(productionRunId, returnAllReplenishments);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task<Guid> SaveAsync(ProductionRun productionRun)
        {
            // Read before the hub call, so the created-or-updated choice depends on the object as
            // the caller passed it: a run whose Id is null counts as new, and any run with an Id
            // counts as an update.
            var isNew = !productionRun.Id.HasValue;
            // Both the event and the return value use the id the hub returns, not
            // productionRun.Id, which was null when isNew was computed for a new run.
            var id = await _apiClient.Hub.ProductionRun_SaveAsync(productionRun);
            // Example: a run with Id null that the hub saves as G raises a created event for G;
            // saving it again with Id set to G raises an updated event for G.
            if (isNew) _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(id));
            else _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(id));
            return id;
        }

        public async Task DeleteAsync(Guid productionRunId)
        {
            await _apiClient.Hub.ProductionRun_DeleteAsync(productionRunId);
            // The event carries only the id; none of the deleted run's data is attached to it.
            _entityEventStore.Raise(new EntityDeletedEvent<ProductionRun, Guid>(productionRunId));
        }

        // Suprimentos

        public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
        {
            await _apiClient.Hub.ProductionRun_AddSupplyAsync(productionRunId, productionRunSupply);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_RemoveSupplyAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_ActivateSupplyAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            // Each call raises its own update event, so moving a supply several places by repeated
            // calls produces that many events.
            await _apiClient.Hub.ProductionRun_MoveSupplyUpAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_MoveSupplyDownAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        // Produtos

        public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
        {
            // Add and update send the whole ProductionRunProduct object, while start, pause,
            // remove and finish send only the product's id.
            await _apiClient.Hub.ProductionRun_AddProductAsync(productionRunId, productionRunProduct);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
        {
            await _apiClient.Hub.ProductionRun_UpdateProductAsync(productionRunId, productionRunProduct);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task StartProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_StartProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_PauseProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_RemoveProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_FinishProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task StartAllProductsAsync(Guid productionRunId)
        {
            // One hub call and one update event cover the whole run, instead of one event per
            // product as repeated StartProductAsync calls would give.
            await _apiClient.Hub.ProductionRun_StartAllProductsAsync(productionRunId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        // Reposicao

        public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
        {
            // Quantity is not checked here: zero or negative values reach the hub as given.
            await _apiClient.Hub.ProductionRun_AddReplenishmentAsync(productionRunId, stockLevelReference, quantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
        {
            await _apiClient.Hub.ProductionRun_ReturnReplenishmentAsync(productionRunId, stockLevelReference, quantity, destinationLocationId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ReturnAllReplenishmentsAsync(Guid productionRunId)
        {
            // Takes only the run id, whereas ReturnReplenishmentAsync needs a reference, quantity
            // and destination for each single return.
            await _apiClient.Hub.ProductionRun_ReturnAllReplenishmentsAsync(productionRunId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        // Confirmacao de caixa

        public async Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            // The caller passes egg grader, batch code, GTIN and box code but no run id, so the
            // update event is raised for the Guid the hub returns, and that same Guid is returned
            // to the caller.
            var id = await _apiClient.Hub.ProductionRun_ReportBoxLabeledAsync(eggGraderId, productionBatchCode, gtin, boxCode);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(id));
            return id;
        }

        public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            var id = await _apiClient.Hub.ProductionRun_ConfirmBoxAsync(eggGraderId, productionBatchCode, gtin, boxCode);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(id));
            return id;
        }

        public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            // Here the run id is known up front and keys the event, while the hub's reply is a box
            // code string that is passed back unchanged.
            var boxCode = await _apiClient.Hub.ProductionRun_ConfirmBoxManualAsync(productionRunId, productionBatchId, gtin);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return boxCode;
        }

        public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
        {
            // Quantity is forwarded unchecked, and a single update event is raised for the whole
            // list of box codes the hub returns.
            var boxCodes = await _apiClient.Hub.ProductionRun_PreprintBoxesAsync(productionRunId, productionBatchId, gtin, quantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return boxCodes;
        }

        public async Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            // Simulated variants take run and batch ids like ConfirmBoxManualAsync, not the egg
            // grader identifiers used by ReportBoxLabeledAsync, and return a box code.
            var boxCode = await _apiClient.Hub.ProductionRun_ReportBoxLabeledSimulatedAsync(productionRunId, productionBatchId, gtin);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return boxCode;
        }

        public async Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            var boxCode = await _apiClient.Hub.ProductionRun_ConfirmBoxSimulatedAsync(productionRunId, productionBatchId, gtin);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return boxCode;
        }

        // Batelada

        public async Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
        {
            // Batch-level calls send both the run id and the batch id to the hub, but the event
            // names only the run.
            await _apiClient.Hub.ProductionRun_ChangeBatchTradeLotCodeAsync(productionRunId, productionBatchId, newTradeLotCode);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
        {
            // The value is forwarded as is, so this one method both sets and clears the flag, and
            // the client raises an update event on every call whatever value is sent.
            await _apiClient.Hub.ProductionRun_SetBatchAwaitingConfirmationAsync(productionRunId, productionBatchId, value);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
        {
            await _apiClient.Hub.ProductionRun_ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
        {
            await _apiClient.Hub.ProductionRun_ConfirmBatchByproductsAsync(productionRunId, productionBatchId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
        {
            // Both quantities go to the hub unchecked in the order cracked then dirty; since both
            // are decimals, swapping the arguments still compiles and silently swaps their
            // meanings.
            await _apiClient.Hub.ProductionRun_ConfirmSupplyBatchAsync(productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
        {
            await _apiClient.Hub.ProductionRun_FinishBatchAsync(productionRunId, productionBatchId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// A pure read: the answer comes straight from the hub for the given egg grader and no
        /// event is raised.
        /// </summary>
        public async Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId) =>
            await _apiClient.Hub.ProductionRun_IsEggGraderCommittedAsync(eggGraderId);
    }
}
