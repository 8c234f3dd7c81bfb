#nullable enable

using Data.Entities.Enums;

using Microsoft.AspNetCore.SignalR.Client;

using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Filters;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        public Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Document?>("Document_GetLastAsync", documentTypeId, seriesId, orderCriteria, includes);

        public Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Document?>("Document_GetNextAsync", documentTypeId, seriesId, currentId, orderCriteria, includes);

        public Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Document?>("Document_GetPreviousAsync", documentTypeId, seriesId, currentId, orderCriteria, includes);

        public Task Document_SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
            => connection.InvokeAsync("Document_SetDocumentStatusAsync", documentId, documentStatusCode);

        public Task<Guid> Document_SaveDocumentAsync(Document document)
            => connection.InvokeAsync<Guid>("Document_SaveDocumentAsync", document);

        public Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)
            => connection.InvokeAsync<Dictionary<Guid, decimal>>("Document_GetFulfilledQuantitiesAsync", orderDocumentIds);

        public Task<Dictionary<Guid, FulfillmentState>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
            => connection.InvokeAsync<Dictionary<Guid, FulfillmentState>>("Document_GetFulfilmentStatesAsync", orderDocumentIds);

        public Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate, List<Guid>? eggProductionSystemIds)
            => connection.InvokeAsync<List<OutstandingOrderDemandEntry>>("Document_GetOutstandingOrderDemandAsync", minPromisedDeliveryDate, eggProductionSystemIds);

        public Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[] includes)
            => connection.InvokeAsync<List<DocumentLine>>("DocumentLine_GetByDocumentIdAsync", documentId, includes);

        public Task<Guid> DocumentLine_AddAsync(DocumentLine document)
            => connection.InvokeAsync<Guid>("DocumentLine_AddAsync", document);

        public Task<Guid> DocumentLine_UpdateAsync(DocumentLine document)
            => connection.InvokeAsync<Guid>("DocumentLine_UpdateAsync", document);

        public Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[] includes)
            => connection.InvokeAsync<List<DocumentLineAllocation>>("DocumentLineAllocation_GetByDocumentLineIdAsync", documentLineId, includes);

        public Task<List<DocumentType>> DocumentType_GetAllAsync(string? search, DocumentTypeFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<DocumentType>>("DocumentType_GetAllAsync", search, filter, includes, includeDeleted);

        public Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<DocumentType>>("DocumentType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<DocumentStatus>>("DocumentStatus_GetAllAsync", includes, includeDeleted);

        public Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<DocumentTypeDocumentStatusMapping?>("DocumentTypeDocumentStatusMapping_FindByIdAsync", id, includes);

        public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetAllAsync", includes, includeDeleted);

        public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[] includes)
            => connection.InvokeAsync<List<DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", documentTypeId, includes);

        public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<Driver?> Driver_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<Driver?>("Driver_FindByIdAsync", id, includes);

        public Task<Driver?> Driver_FindByCodeAsync(string code, string[] includes)
            => connection.InvokeAsync<Driver?>("Driver_FindByCodeAsync", code, includes);

        public Task<List<Driver>> Driver_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Driver>>("Driver_GetAllAsync", includes, includeDeleted);

        public Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Driver>>("Driver_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes)
            => connection.InvokeAsync<PaginatedResult<Driver>>("Driver_GetPaginatedAsync", pageNumber, pageSize, search, includes);

        public Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Driver?>("Driver_GetFirstAsync", orderCriteria, includes);

        public Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Driver?>("Driver_GetLastAsync", orderCriteria, includes);

        public Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Driver?>("Driver_GetNextAsync", currentId, orderCriteria, includes);

        public Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Driver?>("Driver_GetPreviousAsync", currentId, orderCriteria, includes);

        public Task<Guid> Driver_AddAsync(Driver driver)
            => connection.InvokeAsync<Guid>("Driver_AddAsync", driver);

        public Task<Guid> Driver_UpdateAsync(Driver driver)
            => connection.InvokeAsync<Guid>("Driver_UpdateAsync", driver);

        public Task<bool> Driver_DeleteAsync(Driver driver)
            => connection.InvokeAsync<bool>("Driver_DeleteAsync", driver);

        public Task<SaveManyResult?> Driver_SaveManyAsync(List<Driver> drivers)
            => connection.InvokeAsync<SaveManyResult?>("Driver_SaveManyAsync", drivers);

        public Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGraderType>>("EggGraderType_GetAllAsync", includes, includeDeleted);

        public Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGraderType>>("EggGraderType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<EggGraderType?>("EggGraderType_FindByIdAsync", id, includes);

        public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetAllAsync", includes, includeDeleted);

        public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<EggGraderProductionSystemMapping?>("EggGraderProductionSystemMapping_FindByIdAsync", id, includes);

        public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<List<EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", id, includes);

        public Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
            => connection.InvokeAsync<Guid>("EggGraderProductionSystemMapping_AddAsync", eggGraderProductionSystemMapping);

        public Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
            => connection.InvokeAsync<Guid>("EggGraderProductionSystemMapping_UpdateAsync", eggGraderProductionSystemMapping);

        public Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
            => connection.InvokeAsync<bool>("EggGraderProductionSystemMapping_DeleteAsync", eggGraderProductionSystemMapping);

        public Task<List<EggGrader>> EggGrader_GetAllAsync(string? search, EggGraderFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGrader>>("EggGrader_GetAllAsync", search, filter, includes, includeDeleted);

        public Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGrader>>("EggGrader_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search, EggGraderFilter filter, string[] includes)
            => connection.InvokeAsync<PaginatedResult<EggGrader>>("EggGrader_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);

        public Task<EggGrader?> EggGrader_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<EggGrader?>("EggGrader_FindByIdAsync", id, includes);

        public Task<EggGrader?> EggGrader_FindByCodeAsync(string code, string[] includes)
            => connection.InvokeAsync<EggGrader?>("EggGrader_FindByCodeAsync", code, includes);

        public Task<Guid> EggGrader_AddAsync(EggGrader eggGrader)
            => connection.InvokeAsync<Guid>("EggGrader_AddAsync", eggGrader);

        public Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader)
            => connection.InvokeAsync<Guid>("EggGrader_UpdateAsync", eggGrader);

        public Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader)
            => connection.InvokeAsync<bool>("EggGrader_DeleteAsync", eggGrader);

        public Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference? stockLevel)
            => connection.InvokeAsync("EggGrader_LoadConsumableAsync", eggGraderId, eggGraderEquipmentId, stockLevel);

        public Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGraderProduct>>("EggGraderProduct_GetAllAsync", includes, includeDeleted);

        public Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[] includes)
            => connection.InvokeAsync<List<EggGraderProduct>>("EggGraderProduct_GetByEggGraderIdAsync", eggGraderId, includes);

        public Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct)
            => connection.InvokeAsync<Guid>("EggGraderProduct_SaveAsync", eggGraderProduct);

        public Task<List<EggDefect>> EggDefect_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggDefect>>("EggDefect_GetAllAsync", includes, includeDeleted);

        public Task<List<EggGrade>> EggGrade_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggGrade>>("EggGrade_GetAllAsync", includes, includeDeleted);

        public Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_FindByIdAsync", id, includes);

        public Task<EggProducerSite?> EggProducerSite_FindByCodeAsync(string code, string[] includes)
            => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_FindByCodeAsync", code, includes);

        public Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string? search, EggProducerSiteFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggProducerSite>>("EggProducerSite_GetAllAsync", search, filter, includes, includeDeleted);

        public Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string? search, EggProducerSiteFilter filter, string[] includes)
            => connection.InvokeAsync<PaginatedResult<EggProducerSite>>("EggProducerSite_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);

        public Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<EggProducerSite>>("EggProducerSite_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_GetFirstAsync", orderCriteria, includes);

        public Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_GetLastAsync", orderCriteria, includes);
    }
}
