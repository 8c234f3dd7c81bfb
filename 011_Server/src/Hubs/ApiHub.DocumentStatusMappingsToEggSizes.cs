/*
 * Exposes SignalR hub methods that forward client calls for document status mappings, drivers, egg
 * defects, grader types, grader production system mappings, graders, grader products, grades,
 * producer sites, production systems and egg sizes to the matching service fields on the hub. Read
 * methods pass their arguments through and return the service result unchanged. The first, last,
 * next and previous lookups first turn the client's serializable ordering list into typed
 * criteria. For drivers, graders, grader products and producer sites, write methods let the
 * service finish and then announce the returned or supplied Id to every other connected client
 * through Clients.Others, so the caller gets its answer only as the method's return value.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common.Entities;
using Shared.Common;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Common.Filters;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Returns the mappings for one document type, and the includes array goes to the service
    /// untouched, including when it is null.
    /// </summary>
    public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null) => await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(documentTypeId, includes);
    /// <summary>
    /// Supports incremental sync by handing the timestamp and the includeDeleted flag, which is
    /// false unless the client asks, straight to the service.
    /// </summary>
    public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _documentTypeDocumentStatusMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    /// <summary>
    /// Both lookups return null when the service finds nothing, and the hub adds no check of its
    /// own.
    /// </summary>
    public async Task<Driver?> Driver_FindByIdAsync(Guid id, string[]? includes = null) => await _driverService.FindByIdAsync(id, includes);
    public async Task<Driver?> Driver_FindByCodeAsync(string code, string[]? includes = null) => await _driverService.FindByCodeAsync(code, includes);
    public async Task<List<Driver>> Driver_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _driverService.GetAllAsync(includes, includeDeleted);
    public async Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _driverService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    /// <summary>
    /// The page number, page size and search text reach the service unvalidated, so any range rules
    /// for them live in the service.
    /// </summary>
    public async Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null) => await _driverService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
    /// <summary>
    /// The other clients are not notified because this method only reads.
    /// </summary>
    public async Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // The null-conditional call keeps a null list null, so the service gets no ordering at
        // all, while an empty list becomes an empty typed list. Each element is converted on its
        // own with ToOrderCriterion for Driver, so a list of two criteria yields two typed
        // criteria in the same order.
        List<OrderCriterion<Driver>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList();
        return await _driverService.GetFirstAsync(orderCriteria, includes);
    }
    /// <summary>
    /// Uses the same conversion as Driver_GetFirstAsync and differs only in calling the service's
    /// last-record lookup.
    /// </summary>
    public async Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<Driver>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList();
        return await _driverService.GetLastAsync(orderCriteria, includes);
    }
    /// <summary>
    /// The client's current Id and its converted ordering go to the service together, so the caller
    /// must send the same ordering it used to reach that record.
    /// </summary>
    public async Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<Driver>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList();
        return await _driverService.GetNextAsync(currentId, orderCriteria, includes);
    }
    /// <summary>
    /// Mirrors Driver_GetNextAsync with the same conversion and argument order, calling the
    /// service's previous-record lookup instead.
    /// </summary>
    public async Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<Driver>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList();
        return await _driverService.GetPreviousAsync(currentId, orderCriteria, includes);
    }

    /// <summary>
    /// The Id returned by the service is sent to the other clients and also returned to the caller.
    /// </summary>
    public async Task<Guid> Driver_AddAsync(Driver driver)
    {
        Guid seriesId = await _driverService.AddAsync(driver);
        // Runs only after AddAsync completes, so an exception from the service means no Created
        // notice is sent.
        Clients.Others.Driver_Created(seriesId);
        return seriesId;
    }
    public async Task<Guid> Driver_UpdateAsync(Driver driver)
    {
        // The Updated notice carries the Id the service returns, not the Id read from the driver
        // argument.
        Guid seriesId = await _driverService.UpdateAsync(driver);
        Clients.Others.Driver_Updated(seriesId);
        return seriesId;
    }
    public async Task<bool> Driver_DeleteAsync(Driver driver)
    {
        // The Deleted notice below goes out whatever boolean the service returns, so other clients
        // are told of the delete even when ret is false.
        bool ret = await _driverService.DeleteAsync(driver);
        Clients.Others.Driver_Deleted(driver.Id!.Value);
        return ret;
    }
    public async Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers)
    {
        // A single bulk notice replaces per-record events.
        SaveManyResult saveManyResult = await _driverService.SaveManyAsync(drivers);
        // Passes the created and updated Id lists from the result and an empty collection as the
        // third argument, so a bulk save never reports deletions.
        Clients.Others.Drivers_Changed(saveManyResult.CreatedIds, saveManyResult.UpdatedIds, []);
        return saveManyResult;
    }

    /// <summary>
    /// Read-only list of egg defects with optional includes, and no notification.
    /// </summary>
    public async Task<List<EggDefect>> EggDefect_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggDefectService.GetAllAsync(includes, includeDeleted);

    /// <summary>
    /// Grader types offer listing, incremental sync and lookup by Id, and there is no write method
    /// for them here.
    /// </summary>
    public async Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGraderTypeService.GetAllAsync(includes, includeDeleted);
    public async Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggGraderTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    public async Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[]? includes = null) => await _eggGraderTypeService.FindByIdAsync(id, includes);

    /// <summary>
    /// Grader production system mappings are read and written through the service alone.
    /// </summary>
    public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGraderProductionSystemMappingService.GetAllAsync(includes, includeDeleted);
    public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggGraderProductionSystemMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    public async Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[]? includes = null) => await _eggGraderProductionSystemMappingService.FindByIdAsync(id, includes);
    public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null) => await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync(eggGraderId, includes);
    /// <summary>
    /// Unlike the driver and grader writes, this add, the update and the delete send no notice, so
    /// other clients see these changes only when they query again.
    /// </summary>
    public async Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => await _eggGraderProductionSystemMappingService.AddAsync(eggGraderProductionSystemMapping);
    public async Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => await _eggGraderProductionSystemMappingService.UpdateAsync(eggGraderProductionSystemMapping);
    public async Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => await _eggGraderProductionSystemMappingService.DeleteAsync(eggGraderProductionSystemMapping);

    /// <summary>
    /// The search text and the optional filter both go to the service, which decides how to combine
    /// them.
    /// </summary>
    public async Task<List<EggGrader>> EggGrader_GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _eggGraderService.GetAllAsync(search, filter, includes, includeDeleted);
    public async Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggGraderService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    /// <summary>
    /// Paging for graders takes the same filter type as the unpaged list, followed by includes.
    /// </summary>
    public async Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null) => await _eggGraderService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    public async Task<EggGrader?> EggGrader_FindByIdAsync(Guid id, string[]? includes = null) => await _eggGraderService.FindByIdAsync(id, includes);
    public async Task<EggGrader?> EggGrader_FindByCodeAsync(string code, string[]? includes = null) => await _eggGraderService.FindByCodeAsync(code, includes);
    /// <summary>
    /// Announces the new grader's Id, as returned by the service, to the other clients.
    /// </summary>
    public async Task<Guid> EggGrader_AddAsync(EggGrader eggGrader)
    {
        Guid eggGraderId = await _eggGraderService.AddAsync(eggGrader);
        Clients.Others.EggGrader_Created(eggGraderId);
        return eggGraderId;
    }
    /// <summary>
    /// Follows the driver pattern, sending the Updated notice only after the service update
    /// succeeds.
    /// </summary>
    public async Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader)
    {
        Guid eggGraderId = await _eggGraderService.UpdateAsync(eggGrader);
        Clients.Others.EggGrader_Updated(eggGraderId);
        return eggGraderId;
    }
    /// <summary>
    /// The notice is sent whatever the result of the delete. It uses the Id read from the argument,
    /// because the service returns only a boolean.
    /// </summary>
    public async Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader)
    {
        bool ret = await _eggGraderService.DeleteAsync(eggGrader);
        Clients.Others.EggGrader_Deleted(eggGrader.Id!.Value);
        return ret;
    }
    /// <summary>
    /// Loading a consumable changes a grader's equipment stock. Other clients get an ordinary
    /// grader Updated notice for the grader Id rather than an event of its own.
    /// </summary>
    public async Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel)
    {
        await _eggGraderService.LoadConsumableAsync(eggGraderId, eggGraderEquipmentId, stockLevel);
        Clients.Others.EggGrader_Updated(eggGraderId);
    }

    /// <summary>
    /// Grader products offer listing, a lookup by grader and a combined save, but no separate add
    /// or update.
    /// </summary>
    public async Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGraderProductService.GetAllAsync(includes, includeDeleted);
    public async Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null) => await _eggGraderProductService.GetByEggGraderIdAsync(eggGraderId, includes);
    public async Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct)
    {
        // Read before SaveAsync, so the choice of event rests on the Id as the client sent it. A
        // product with a null Id produces a Created notice carrying the new Id, and one with an Id
        // produces an Updated notice.
        bool isNew = !eggGraderProduct.Id.HasValue;
        Guid eggGraderProductId = await _eggGraderProductService.SaveAsync(eggGraderProduct);
        if (isNew)
            Clients.Others.EggGraderProduct_Created(eggGraderProductId);
        else
            Clients.Others.EggGraderProduct_Updated(eggGraderProductId);
        return eggGraderProductId;
    }

    /// <summary>
    /// Read-only list of egg grades.
    /// </summary>
    public async Task<List<EggGrade>> EggGrade_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGradeService.GetAllAsync(includes, includeDeleted);

    public async Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, string[]? includes = null) => await _eggProducerSiteService.FindByIdAsync(id, includes);
    public async Task<EggProducerSite?> EggProducerSite_FindByCodeAsync(string code, string[]? includes = null) => await _eggProducerSiteService.FindByCodeAsync(code, includes);
    /// <summary>
    /// Producer sites mirror the grader reads, with search, a filter of their own type, includes
    /// and the includeDeleted flag.
    /// </summary>
    public async Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _eggProducerSiteService.GetAllAsync(search, filter, includes, includeDeleted);
    public async Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null) => await _eggProducerSiteService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    public async Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggProducerSiteService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    /// <summary>
    /// The four navigation methods for producer sites repeat the driver conversion with
    /// ToOrderCriterion for EggProducerSite, so a null ordering list also stays null here.
    /// </summary>
    public async Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        return await _eggProducerSiteService.GetFirstAsync(orderCriteria, includes);
    }
    public async Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        return await _eggProducerSiteService.GetLastAsync(orderCriteria, includes);
    }
    public async Task<EggProducerSite?> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        return await _eggProducerSiteService.GetNextAsync(currentId, orderCriteria, includes);
    }
    public async Task<EggProducerSite?> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        return await _eggProducerSiteService.GetPreviousAsync(currentId, orderCriteria, includes);
    }
    /// <summary>
    /// Producer sites have separate add and update methods as well as a combined save, and each
    /// sends the matching notice after the service call.
    /// </summary>
    public async Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggProducerSite)
    {
        Guid eggProducerSiteId = await _eggProducerSiteService.AddAsync(eggProducerSite);
        Clients.Others.EggProducerSite_Created(eggProducerSiteId);
        return eggProducerSiteId;
    }
    public async Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggProducerSite)
    {
        Guid eggProducerSiteId = await _eggProducerSiteService.UpdateAsync(eggProducerSite);
        Clients.Others.EggProducerSite_Updated(eggProducerSiteId);
        return eggProducerSiteId;
    }
    public async Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggProducerSite)
    {
        // Like the grader product save, this checks the Id before saving. A site without an Id is
        // announced as Created and one with an Id as Updated.
        bool isNew = !eggProducerSite.Id.HasValue;
        Guid eggProducerSiteId = await _eggProducerSiteService.SaveAsync(eggProducerSite);
        if (isNew)
            Clients.Others.EggProducerSite_Created(eggProducerSiteId);
        else
            Clients.Others.EggProducerSite_Updated(eggProducerSiteId);
        return eggProducerSiteId;
    }
    /// <summary>
    /// The bang operator throws when the site has no Id, and that happens only after the service
    /// delete has already run.
    /// </summary>
    public async Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggProducerSite)
    {
        bool ret = await _eggProducerSiteService.DeleteAsync(eggProducerSite);
        Clients.Others.EggProducerSite_Deleted(eggProducerSite.Id!.Value);
        return ret;
    }

    /// <summary>
    /// Read-only list and incremental sync for production systems.
    /// </summary>
    public async Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggProductionSystemService.GetAllAsync(includes, includeDeleted);
    public async Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggProductionSystemService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    /// <summary>
    /// Egg sizes are read-only here: a lookup by Id, a full list and a paged search, none of which
    /// notify other clients.
    /// </summary>
    public async Task<EggSize?> EggSize_FindByIdAsync(Guid id, string[]? includes = null) => await _eggSizeService.FindByIdAsync(id, includes);
    public async Task<List<EggSize>> EggSize_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggSizeService.GetAllAsync(includes, includeDeleted);
    /// <summary>
    /// Unlike the grader and producer site paging, this one takes no filter, only the search text
    /// and includes.
    /// </summary>
    public async Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null) => await _eggSizeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
}
