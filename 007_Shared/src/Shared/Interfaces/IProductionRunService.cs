/*
 * Declares the operations on a production run: lookups, finalization, saving and deletion, then
 * management of its supplies, products, replenishments, packaged boxes and batches. Most mutating
 * members take the run's Guid first and then the Guid of the child item they act on, so callers
 * reach a supply, product or batch through its parent run. Box members come in two groups:
 * egg-grader ones keyed by grader id, batch code, GTIN and box code, and manual, preprint and
 * simulated ones keyed by run id, batch id and GTIN.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IProductionRunService
{
    /// <summary>
    /// Returns a non-nullable ProductionRun, unlike FindUnfinishedByEggGraderIdAsync, whose
    /// nullable result allows for a grader with no unfinished run.
    /// </summary>
    Task<ProductionRun> FindByIdAsync(Guid id, string[]? includes = null);
    Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<ProductionRun>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null);

    /// <summary>
    /// The returnAllReplenishments flag is passed with the run id, while
    /// ReturnAllReplenishmentsAsync is a separate member that takes only the run id.
    /// </summary>
    Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);

    /// <summary>
    /// Only SaveAsync is offered here, with no separate AddAsync or UpdateAsync, and it returns a
    /// Guid.
    /// </summary>
    Task<Guid> SaveAsync(ProductionRun productionRun);
    Task DeleteAsync(Guid productionRunId);

    // Supply management
    Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);
    Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    /// <summary>
    /// The up and down moves take only the supply id and no step or target position.
    /// </summary>
    Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);

    // Product management
    Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task StartProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task StartAllProductsAsync(Guid productionRunId);

    // Replenishment
    Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);
    /// <summary>
    /// Has the same parameters as AddReplenishmentAsync plus a destinationLocationId for the
    /// quantity being returned.
    /// </summary>
    Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);
    Task ReturnAllReplenishmentsAsync(Guid productionRunId);

    // Packaging / box confirmation
    Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    /// <summary>
    /// Takes the same four keys as ReportBoxLabeledAsync and also returns a Guid.
    /// </summary>
    Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    /// <summary>
    /// The manual form is given run and batch ids instead of a grader id and batch code, takes no
    /// box code, and returns a string.
    /// </summary>
    Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    /// <summary>
    /// Uses the same run, batch and GTIN keys as ConfirmBoxManualAsync, adds an int quantity, and
    /// returns a list of strings.
    /// </summary>
    Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);

    // Simulated packaging
    Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    /// <summary>
    /// Takes the same run, batch and GTIN keys as ReportBoxLabeledSimulatedAsync and returns a
    /// string.
    /// </summary>
    Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);

    // Batch management
    Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode);

    // Batch finalization workflow
    Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value);
    Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId);
    Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId);
    /// <summary>
    /// Adds a supply-batch id and decimal cracked and dirty quantities to the run and batch ids
    /// that the other confirm members take.
    /// </summary>
    Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);
    Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId);

    // Terminal commitment check
    Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId);
}
