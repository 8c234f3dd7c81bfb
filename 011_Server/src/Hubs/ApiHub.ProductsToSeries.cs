/*
 * Exposes product, product egg-size mapping, production batch, packaging, production run, status
 * lookup and series operations to SignalR callers. Each call is forwarded to the matching injected
 * service, and the service's result is returned to the caller. For product and series navigation,
 * order criteria arrive in serializable form and are turned into typed OrderCriterion lists before
 * the service sees them. After a product or production-run write returns, the hub tells the other
 * connected clients (never the caller) which id changed. A service exception ends the call before
 * any notification, and egg-size mapping, batch and series calls send none.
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
    #region Products
    /// <summary>
    /// Returns the product that comes first under the given ordering; the converted criteria and
    /// the includes go to the service unchanged.
    /// </summary>
    public async Task<Product?> Product_GetFirstAsync(
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // A null list stays null and an empty list becomes an empty typed list, so the service
        // receives whichever the client sent. Otherwise each entry is converted in turn and keeps
        // its position, so the first and second serializable entries become the first and second
        // typed criteria.
        List<OrderCriterion<Product>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Product>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc))
                .ToList();

        return await _productService.GetFirstAsync(orderCriterion, includes);
    }

    /// <summary>
    /// Same criterion conversion as Product_GetFirstAsync, asking the service for the last product
    /// under that ordering instead.
    /// </summary>
    public async Task<Product?> Product_GetLastAsync(
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Product>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Product>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc))
                .ToList();

        return await _productService.GetLastAsync(orderCriterion, includes);
    }

    /// <summary>
    /// Finds the product that follows currentId under the converted ordering; currentId names the
    /// reference record and is passed through as given.
    /// </summary>
    public async Task<Product?> Product_GetNextAsync(
        Guid currentId,
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Product>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Product>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc))
                .ToList();

        return await _productService.GetNextAsync(currentId, orderCriterion, includes);
    }

    /// <summary>
    /// Counterpart of Product_GetNextAsync that asks the service for the product before currentId
    /// under the same ordering.
    /// </summary>
    public async Task<Product?> Product_GetPreviousAsync(
        Guid currentId,
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Product>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Product>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc))
                .ToList();

        return await _productService.GetPreviousAsync(currentId, orderCriterion, includes);
    }

    /// <summary>
    /// Adds the product through the service; the caller learns the new id from the return value,
    /// while other connections hear about it through Product_Created.
    /// </summary>
    public async Task<Guid> Product_AddAsync(Product product)
    {
        Guid result = await _productService.AddAsync(product);
        // The event is raised only after the service has returned the id, so listeners are never
        // told about an id that was not produced.
        Clients.Others.Product_Created(result);
        return result;
    }

    public async Task<Guid> Product_UpdateAsync(Product product)
    {
        // The id sent in Product_Updated is the one returned by the service, not one read from the
        // incoming product.
        Guid result = await _productService.UpdateAsync(product);
        Clients.Others.Product_Updated(result);
        return result;
    }

    /// <summary>
    /// Deletion notifies others only when the service reports success, so a false result leaves
    /// other clients uninformed and is simply returned.
    /// </summary>
    public async Task<bool> Product_DeleteAsync(Product product)
    {
        bool result = await _productService.DeleteAsync(product);
        if (result)
            Clients.Others.Product_Deleted(product.Id.Value);
        return result;
    }

    /// <summary>
    /// Saves a list of products in one service call and sends one combined Products_Changed event
    /// rather than one event per product.
    /// </summary>
    public async Task<SaveManyResult> Product_SaveManyAsync(List<Product> products)
    {
        SaveManyResult result = await _productService.SaveManyAsync(products);
        // The deleted-id list is always sent empty, while the created and updated lists come
        // straight from the SaveManyResult. For example, a save the service reports as one
        // creation and two updates sends one id, two ids and none.
        Clients.Others.Products_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());
        return result;
    }
    #endregion

    #region ProductEggSizeMappings
    /// <summary>
    /// Egg-size mapping calls here forward to their service and send no notifications, so other
    /// clients see these changes only when they fetch again.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>?> ProductEggSizeMapping_GetAllAsync(
        string? search = null,
        ProductEggSizeMappingFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        List<ProductEggSizeMapping> products = await _ProductEggSizeMappingService.GetAllAsync(search, filter, includes, includeDeleted);
        return products;
    }

    /// <summary>
    /// Returns the mappings the service reports as changed since dateTime, letting a client pull
    /// only recent changes; includeDeleted is passed through unchanged.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        List<ProductEggSizeMapping> result = await _ProductEggSizeMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    public async Task<ProductEggSizeMapping?> ProductEggSizeMapping_FindByIdAsync(Guid id, string[]? includes = null)
    {
        ProductEggSizeMapping ProductEggSizeMapping = await _ProductEggSizeMappingService.FindByIdAsync(id, includes);
        return ProductEggSizeMapping;
    }

    /// <summary>
    /// Lists the mappings tied to one product id, with the requested includes loaded by the
    /// service.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>?> ProductEggSizeMapping_GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        List<ProductEggSizeMapping> ProductEggSizeMappings = await _ProductEggSizeMappingService.GetByProductIdAsync(productId, includes);
        return ProductEggSizeMappings;
    }

    /// <summary>
    /// Add, update and delete return the service result directly; unlike the product methods, they
    /// raise no client event.
    /// </summary>
    public async Task<Guid> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        return await _ProductEggSizeMappingService.AddAsync(ProductEggSizeMapping);
    }

    public async Task<Guid> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        return await _ProductEggSizeMappingService.UpdateAsync(ProductEggSizeMapping);
    }

    public async Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        return await _ProductEggSizeMappingService.DeleteAsync(ProductEggSizeMapping);
    }

    #endregion

    #region ProductionBatches
    /// <summary>
    /// Production batch reads pass their arguments through; the search text and filter are
    /// interpreted by the service.
    /// </summary>
    public async Task<ProductionBatch?> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return await _productionBatchService.FindByIdAsync(productionBatchId, includes);
    }

    public async Task<List<ProductionBatch>?> ProductionBatch_GetAllAsync(
        string? search = null,
        ProductionBatchFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _productionBatchService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// Saving returns the service's id; no event is sent to other clients for batch saves.
    /// </summary>
    public async Task<Guid> ProductionBatch_SaveAsync(ProductionBatch productionBatch)
    {
        Guid result = await _productionBatchService.SaveAsync(productionBatch);

        return result;
    }
    #endregion

    #region ProductPackaging
    /// <summary>
    /// Packaging is read-only here: one list from the service, with includeDeleted passed through.
    /// </summary>
    public async Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _productPackagingService.GetAllAsync(includes, includeDeleted);
    }
    #endregion

    #region ProductionRuns
    public async Task<ProductionRun?> ProductionRun_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _productionRunService.FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Finds, by egg grader id, the production run the service regards as unfinished; the result
    /// may be null.
    /// </summary>
    public async Task<ProductionRun?> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _productionRunService.FindUnfinishedByEggGraderIdAsync(eggGraderId, includes);
    }

    public async Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _productionRunService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[]? includes = null)
    {
        return await _productionRunService.GetUnfinishedAsync(includes);
    }

    /// <summary>
    /// Finalizes the run and passes returnAllReplenishments to the service as given. Other clients
    /// then receive ProductionRun_Updated, not a deletion.
    /// </summary>
    public async Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
    {
        await _productionRunService.FinalizeProductionRunAsync(productionRunId, returnAllReplenishments);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Announces a save as Created or Updated depending on whether the incoming run already had an
    /// Id.
    /// </summary>
    public async Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun)
    {
        // Newness is read before saving, from what the client sent. Checking afterwards would
        // depend on whether the service writes an id back into the object. For example, a run with
        // a null Id leads to ProductionRun_Created with the returned id; a run with an Id leads to
        // ProductionRun_Updated.
        bool isNew = productionRun.Id.HasValue == false;

        Guid result = await _productionRunService.SaveAsync(productionRun);

        if (isNew)
            Clients.Others.ProductionRun_Created(result);
        else
            Clients.Others.ProductionRun_Updated(result);

        return result;
    }

    /// <summary>
    /// Deletion by id sends ProductionRun_Deleted with the id the caller passed. There is no
    /// success flag to check, so a failure can only surface as an exception, which skips the event.
    /// </summary>
    public async Task ProductionRun_DeleteAsync(Guid productionRunId)
    {
        await _productionRunService.DeleteAsync(productionRunId);

        Clients.Others.ProductionRun_Deleted(productionRunId);
    }

    /// <summary>
    /// Run-changing supply, product, replenishment, box and batch operations from here on share one
    /// pattern. The service changes the run, then other clients receive ProductionRun_Updated
    /// naming the run rather than the child item.
    /// </summary>
    public async Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
    {
        await _productionRunService.AddSupplyAsync(productionRunId, productionRunSupply);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.RemoveSupplyAsync(productionRunId, productionRunSupplyId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Activation is keyed by both the run id and the supply id; only the run id reaches listeners.
    /// </summary>
    public async Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {

        await _productionRunService.ActivateSupplyAsync(productionRunId, productionRunSupplyId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Up and down moves send the same event, so listeners learn only that the run changed and must
    /// read the new supply order from the run itself.
    /// </summary>
    public async Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.MoveSupplyUpAsync(productionRunId, productionRunSupplyId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.MoveSupplyDownAsync(productionRunId, productionRunSupplyId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// The product entity is passed whole for add and update, while the calls below identify an
    /// existing run product by its id alone.
    /// </summary>
    public async Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await _productionRunService.AddProductAsync(productionRunId, productionRunProduct);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await _productionRunService.UpdateProductAsync(productionRunId, productionRunProduct);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Start, pause, finish and remove each act on one run product and differ only in the service
    /// method called.
    /// </summary>
    public async Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.StartProductAsync(productionRunId, productionRunProductId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.PauseProductAsync(productionRunId, productionRunProductId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.RemoveProductAsync(productionRunId, productionRunProductId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.FinishProductAsync(productionRunId, productionRunProductId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Starts every product of the run in one service call, producing a single Updated event
    /// instead of one per product.
    /// </summary>
    public async Task ProductionRun_StartAllProductsAsync(Guid productionRunId)
    {
        await _productionRunService.StartAllProductsAsync(productionRunId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// The stock entry is identified by the StockLevelReference value, and the decimal quantity
    /// lets fractional amounts reach the service unchanged.
    /// </summary>
    public async Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
    {
        await _productionRunService.AddReplenishmentAsync(productionRunId, stockLevelReference, quantity);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Returning needs a destinationLocationId in addition to the stock reference and quantity.
    /// ReturnAllReplenishmentsAsync below takes only the run id.
    /// </summary>
    public async Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
    {
        await _productionRunService.ReturnReplenishmentAsync(productionRunId, stockLevelReference, quantity, destinationLocationId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId)
    {
        await _productionRunService.ReturnAllReplenishmentsAsync(productionRunId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Driven by an egg grader rather than a run id. The service works from eggGraderId, batch
    /// code, GTIN and box code and returns a Guid. The hub uses that Guid both as the run id in the
    /// event and as the return value.
    /// </summary>
    public async Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        Guid result = await _productionRunService.ReportBoxLabeledAsync(eggGraderId, productionBatchCode, gtin, boxCode);

        Clients.Others.ProductionRun_Updated(result);

        return result;
    }

    /// <summary>
    /// Same shape as ProductionRun_ReportBoxLabeledAsync: the run id for the event comes from the
    /// service result, not from the arguments.
    /// </summary>
    public async Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        Guid result = await _productionRunService.ConfirmBoxAsync(eggGraderId, productionBatchCode, gtin, boxCode);

        Clients.Others.ProductionRun_Updated(result);

        return result;
    }

    /// <summary>
    /// Manual confirmation takes explicit run and batch ids and returns the string the service
    /// produces; the event uses the run id from the arguments.
    /// </summary>
    public async Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        string result = await _productionRunService.ConfirmBoxManualAsync(productionRunId, productionBatchId, gtin);

        Clients.Others.ProductionRun_Updated(productionRunId);

        return result;
    }

    /// <summary>
    /// quantity goes to the service as the number requested. One event is sent for the whole call
    /// regardless of how many strings come back.
    /// </summary>
    public async Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
    {
        List<string> result = await _productionRunService.PreprintBoxesAsync(productionRunId, productionBatchId, gtin, quantity);

        Clients.Others.ProductionRun_Updated(productionRunId);

        return result;
    }

    /// <summary>
    /// Simulated box reporting takes run and batch ids directly instead of an egg grader, so the
    /// event uses productionRunId rather than a service-returned id.
    /// </summary>
    public async Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        string result = await _productionRunService.ReportBoxLabeledSimulatedAsync(productionRunId, productionBatchId, gtin);

        Clients.Others.ProductionRun_Updated(productionRunId);

        return result;
    }

    /// <summary>
    /// Simulated counterpart of ProductionRun_ConfirmBoxAsync, keyed and notified the same way as
    /// the simulated report above.
    /// </summary>
    public async Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        string result = await _productionRunService.ConfirmBoxSimulatedAsync(productionRunId, productionBatchId, gtin);

        Clients.Others.ProductionRun_Updated(productionRunId);

        return result;
    }

    /// <summary>
    /// The new trade lot code is passed to the service as given; listeners are told only that the
    /// run changed.
    /// </summary>
    public async Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
    {
        await _productionRunService.ChangeBatchTradeLotCodeAsync(productionRunId, productionBatchId, newTradeLotCode);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// value sets or clears the awaiting-confirmation state of the batch; both directions send the
    /// same Updated event.
    /// </summary>
    public async Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
    {
        await _productionRunService.SetBatchAwaitingConfirmationAsync(productionRunId, productionBatchId, value);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Finished products and byproducts of a batch are confirmed by separate calls, each sending
    /// its own Updated event.
    /// </summary>
    public async Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.ConfirmBatchByproductsAsync(productionRunId, productionBatchId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// crackedQuantity and dirtyQuantity are handed to the service as given for the supply batch
    /// named by productionRunSupplyBatchId.
    /// </summary>
    public async Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
    {
        await _productionRunService.ConfirmSupplyBatchAsync(productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Finishing a batch is keyed by run id and batch id and, like the confirmations, sends one
    /// Updated event for the run.
    /// </summary>
    public async Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.FinishBatchAsync(productionRunId, productionBatchId);

        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Read-only check of whether the egg grader is committed, so no event is sent.
    /// </summary>
    public async Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId)
    {
        return await _productionRunService.IsEggGraderCommittedAsync(eggGraderId);
    }
    #endregion

    #region ProductionRunStatuses
    /// <summary>
    /// The status and state lookups here and in the next two regions each return one full list from
    /// their service, with includeDeleted passed through.
    /// </summary>
    public async Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _productionRunStatusService.GetAllAsync(includes, includeDeleted);
    }
    #endregion

    #region ProductionRunSupplyStatuses
    public async Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _productionRunSupplyStatusService.GetAllAsync(includes, includeDeleted);
    }
    #endregion

    #region ProductionStates
    public async Task<List<ProductionState>> ProductionState_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _productionStateService.GetAllAsync(includes, includeDeleted);
    }
    #endregion

    #region Series
    /// <summary>
    /// Series lookups forward to the series service and send no events; a missing series may come
    /// back as null.
    /// </summary>
    public async Task<Series?> Series_FindByIdAsync(Guid id, string[]? includes = null)
    {
        Series Series = await _seriesService.FindByIdAsync(id, includes);
        return Series;
    }

    /// <summary>
    /// Looks a series up by its code instead of its id; the includes are loaded the same way as for
    /// FindById.
    /// </summary>
    public async Task<Series?> Series_FindByCodeAsync(string code, string[]? includes = null)
    {
        Series Series = await _seriesService.FindByCodeAsync(code, includes);
        return Series;
    }

    public async Task<List<Series>> Series_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        List<Series> seriesList = await _seriesService.GetAllAsync(includes, includeDeleted);
        return seriesList;
    }

    /// <summary>
    /// Returns series the service reports as changed since dateTime, the same incremental pull
    /// offered for egg-size mappings.
    /// </summary>
    public async Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        List<Series> result = await _seriesService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// pageNumber, pageSize and search reach the service unchanged, and the service builds the
    /// PaginatedResult.
    /// </summary>
    public async Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        PaginatedResult<Series> paginatedResult = await _seriesService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return paginatedResult;
    }

    /// <summary>
    /// Series navigation reuses the product criterion conversion, with Series as the target type; a
    /// null list again stays null.
    /// </summary>
    public async Task<Series?> Series_GetFirstAsync(
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Series>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Series>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc))
                .ToList();

        return await _seriesService.GetFirstAsync(orderCriterion, includes);
    }

    public async Task<Series?> Series_GetLastAsync(
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Series>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Series>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc))
                .ToList();

        return await _seriesService.GetLastAsync(orderCriterion, includes);
    }

    /// <summary>
    /// Finds the series after currentId under the converted ordering, mirroring
    /// Product_GetNextAsync.
    /// </summary>
    public async Task<Series?> Series_GetNextAsync(
        Guid currentId,
        List<SerializableOrderCriterion> serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Series>> orderCriterion = serializableOrderCriterion == null
            ? null
            : (List<OrderCriterion<Series>>)serializableOrderCriterion
                .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc))
                .ToList();

        return await _seriesService.GetNextAsync(currentId, orderCriterion, includes);
    }
    #endregion
}
