/*
 * Declares the asynchronous operations a caller can invoke on the server, grouped by an entity or
 * subsystem prefix and named Prefix_Operation. Every member returns Task or Task<T>, so each call
 * must be awaited, and failures arrive through the awaited task. Most entity groups repeat the
 * same shapes: single lookups, list queries with optional search, filter, includes and
 * includeDeleted, paginated queries, first/last/next/previous navigation from a current id and
 * order criteria, and Add/Update/Delete or Save writes. Writes mostly return a Guid and deletes a
 * bool, while production run steps return a plain Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Data.Entities.Enums;
using Shared.Common;
using static Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

/// <summary>
/// Represents the contract for communicating with a server.
/// </summary>
public partial interface IApiHub
{
    /// <summary>
    /// Returns a non-generic Task, so the caller learns only whether the call completed or faulted.
    /// There is no count or flag saying whether anything was cleared.
    /// </summary>
    Task Cache_ClearServerCacheAsync();
    /// <summary>
    /// Returns a Guid rather than a version or a name, so the result can only be compared for
    /// equality with other values from this member.
    /// </summary>
    Task<Guid> Release_GetInstanceIdAsync();
    Task<SemanticVersionDto> Release_GetServerVersionAsync();
    /// <summary>
    /// The check returns the same SemanticVersionDto type that Release_ApplyServerUpdateAsync
    /// takes, so its result can be handed straight to the apply call. It can also be compared with
    /// the value from Release_GetServerVersionAsync, since both share one type.
    /// </summary>
    Task<SemanticVersionDto> Release_CheckForServerUpdatesAsync();
    /// <summary>
    /// Success is reported as a bool in the awaited result, apart from any fault, so a caller has
    /// to check both the returned value and any exception the awaited task throws.
    /// </summary>
    Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto version);
    /// <summary>
    /// Yields only terminal ids as Guids. To show names or codes, a caller pairs each id with
    /// Terminal_FindByIdAsync or with a list from Terminal_GetAllAsync.
    /// </summary>
    Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync();
    /// <summary>
    /// Both login members lack the Async suffix used by the rest of the contract, yet they still
    /// return Task&lt;AuthLoginResult&gt; and must be awaited. The password variant takes two
    /// strings and the pin variant one, and both share one result type, so callers can handle
    /// either outcome with the same code.
    /// </summary>
    Task<AuthLoginResult> Auth_Login(string username, string password);
    Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode);

    /// <summary>
    /// Default argument values on an interface member come from the declaration the call is
    /// compiled against. Calls made through IApiHub get null and false from here, whatever defaults
    /// an implementing class declares, and changing a default only reaches callers after they are
    /// recompiled.
    /// </summary>
    Task<List<Address>> Address_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<BOM> BOM_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<BOM>> BOM_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[] includes = null);
    /// <summary>
    /// Add and Update both return a Guid, while Delete takes the whole BOM instance rather than an
    /// id and reports its outcome as a bool. The same split recurs across most entity groups below.
    /// </summary>
    Task<Guid> BOM_AddAsync(BOM bom);
    Task<Guid> BOM_UpdateAsync(BOM bom);
    Task<bool> BOM_DeleteAsync(BOM bom);

    Task<Carrier> Carrier_FindByIdAsync(Guid id, string[] includes = null);
    Task<Carrier> Carrier_FindByCodeAsync(string code, string[] includes = null);
    Task<Carrier> Carrier_FindByVatNumberAsync(string vatNumber, string[] includes = null);
    /// <summary>
    /// DateTime carries a Kind but no offset, so the moment passed here only means the same thing
    /// on both sides if caller and implementation read that Kind the same way. Most GetUpdatedSince
    /// members in the contract share this leading DateTime with optional includes and
    /// includeDeleted.
    /// </summary>
    Task<List<Carrier>> Carrier_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Every parameter is optional, and they bind by position in the order search, filter,
    /// includes, includeDeleted. A caller that wants only includes must use a named argument,
    /// because a string[] cannot bind to the string search parameter.
    /// </summary>
    Task<List<Carrier>> Carrier_GetAllAsync(string search = null, CarrierFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// pageNumber and pageSize are required and positional, and the signature sets no base for the
    /// page number and no limit on the size, so both reach the implementation exactly as passed.
    /// </summary>
    Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, CarrierFilter filter = null, string[] includes = null);
    /// <summary>
    /// Paginated2 keeps the paging and search arguments but replaces the CarrierFilter with a list
    /// of SerializableOrderCriterion. A caller therefore picks between filtering and ordering by
    /// choosing the method, since neither overload accepts both.
    /// </summary>
    Task<PaginatedResult<Carrier>> Carrier_GetPaginated2Async(int pageNumber, int pageSize, string search = null, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// The navigation members share one order-criteria parameter. First and last take only the
    /// criteria, while next and previous also take currentId first. Stepping through records means
    /// passing the id from the previous step's result together with the criteria on each call.
    /// </summary>
    Task<Carrier> Carrier_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Carrier> Carrier_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Carrier> Carrier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Carrier> Carrier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Carrier_AddAsync(Carrier carrier);
    Task<Guid> Carrier_UpdateAsync(Carrier carrier);
    Task<bool> Carrier_DeleteAsync(Carrier carrier);

    /// <summary>
    /// Company is read with no id parameter and comes back as a single instance. Its update returns
    /// a Guid like the other update members.
    /// </summary>
    Task<Company> Company_GetAsync();
    Task<Guid> Company_UpdateAsync(Company company);

    /// <summary>
    /// Looked up by a string code instead of a Guid. The signature does not constrain its case or
    /// length.
    /// </summary>
    Task<Country> Country_FindByIso2Async(string iso2, string[] includes = null);
    Task<List<Country>> Country_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<Customer> Customer_FindByIdAsync(Guid id, string[] includes = null);
    Task<Customer> Customer_FindByCodeAsync(string code, string[] includes = null);
    Task<Customer> Customer_FindByVatNumberAsync(string vatNumber, string[] includes = null);
    Task<List<Customer>> Customer_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<List<Customer>> Customer_GetAllAsync(string search = null, CustomerFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<Customer> Customer_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Customer> Customer_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Customer_AddAsync(Customer customer);
    Task<Guid> Customer_UpdateAsync(Customer customer);
    Task<bool> Customer_DeleteAsync(Customer customer);
    /// <summary>
    /// SaveMany takes a whole list and returns one SaveManyResult for the batch. The SyncMany
    /// members elsewhere take the same kind of list but return a list of entities instead.
    /// </summary>
    Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers);

    /// <summary>
    /// Returns a plain Task, so the caller only learns whether sending the PerfTraceResult
    /// completed or faulted.
    /// </summary>
    Task Diagnostics_LogPerfTraceAsync(PerfTraceResult perfTraceResult);

    Task<List<DocumentLease>> DocumentLease_GetActiveAsync();
    Task<DocumentLease> DocumentLease_FindByDocumentIdAsync(Guid documentId);
    /// <summary>
    /// A lease is requested with a document Guid, a terminal Guid and a time-to-live, and the
    /// DocumentLease returned is the type Renew and Release take back, so the caller keeps it for
    /// the length of its hold. TimeSpan allows zero and negative values, and the signature puts no
    /// bound on ttl. The first parameter is named id here but documentId in ForceAcquire, which
    /// only matters to named-argument calls.
    /// </summary>
    Task<DocumentLease> DocumentLease_AcquireAsync(Guid id, Guid terminalId, TimeSpan ttl);
    /// <summary>
    /// Renew takes the whole lease object rather than its id, together with a new ttl, and returns
    /// a DocumentLease; Release also takes the object and reports its outcome as a bool.
    /// </summary>
    Task<DocumentLease> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl);
    Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease);
    /// <summary>
    /// ForceAcquire has the same parameter types in the same order as Acquire, so replacing one
    /// call with the other compiles without any other change.
    /// </summary>
    Task<DocumentLease> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);

    Task<List<Document>> Document_GetAllAsync(string search = null, DocumentFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Accepts a filter and includeDeleted but no search string, so the count cannot mirror a
    /// Document_GetAllAsync call that narrowed its results with search.
    /// </summary>
    Task<int> Document_GetCountAsync(DocumentFilter filter = null, bool includeDeleted = false);
    /// <summary>
    /// Despite its singular wording, this returns a List&lt;Document&gt; for one Guid. Like the
    /// login members, it has no Async suffix while still returning a Task.
    /// </summary>
    Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[] includes = null);
    Task<List<Document>> Document_SyncManyAsync(List<Document> documents);
    /// <summary>
    /// Both ids are nullable but have no defaults, so each call passes them, possibly as explicit
    /// nulls. The result is a nullable DateTime, and callers have to handle null before using it.
    /// </summary>
    Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
    Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);
    /// <summary>
    /// seriesId is nullable but has no default, so every call must pass it, even as null, while
    /// destinationLocationId after it is optional. The leading DateTime is non-nullable, so a
    /// DateTime? from Document_GetLastUpdatedAtAsync must be unwrapped before it can be passed
    /// here.
    /// </summary>
    Task<List<Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[] includes = null, bool includeDeleted = false);
    Task<Document> Document_FindByIdAsync(Guid documentId, string[] includes = null);
    Task<Document> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[] includes = null);
    Task<Document> Document_FindByBarcodeAsync(string barcode, string[] includes = null);
    Task<Document> Document_FindByRelatedDocumentIdAsync(Guid id, string[] includes = null);
    Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    /// <summary>
    /// The two nullable ids come before the paging arguments and have no defaults, so callers
    /// supply them, possibly as null, on every call.
    /// </summary>
    Task<PaginatedResult<Document>> Document_GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string search = null, string[] includes = null);
    /// <summary>
    /// Unlike the paginated query, the navigation members require non-nullable documentTypeId and
    /// seriesId. Next and previous add currentId after those two, and because all three are Guids,
    /// passing them in the wrong order still compiles, so the argument order must be checked by
    /// hand.
    /// </summary>
    Task<Document> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Document> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Document> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Document> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// The status is named by a string code rather than a Guid, and the plain Task result carries
    /// nothing about the resulting status.
    /// </summary>
    Task Document_SetDocumentStatusAsync(Guid documentId, string documentStatusCode);
    Task<Guid> Document_SaveDocumentAsync(Document document);
    /// <summary>
    /// Both fulfilment queries take the same list of order document ids and return a dictionary
    /// keyed by Guid; one maps to a decimal quantity, the other to a FulfillmentState. The contract
    /// does not promise an entry for each id passed, so readers of the dictionary should use
    /// TryGetValue rather than the indexer.
    /// </summary>
    Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds);
    Task<Dictionary<Guid, FulfillmentState>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Both filters are optional and nullable, so omitting them passes null for each.
    /// </summary>
    Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid> eggProductionSystemIds = null);

    Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[] includes = null);
    /// <summary>
    /// The parameter is named document but typed DocumentLine, in both Add and Update.
    /// Named-argument calls must spell it document.
    /// </summary>
    Task<Guid> DocumentLine_AddAsync(DocumentLine document);
    Task<Guid> DocumentLine_UpdateAsync(DocumentLine document);

    Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[] includes = null);

    Task<List<DocumentType>> DocumentType_GetAllAsync(string search = null, DocumentTypeFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[] includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    /// <summary>
    /// The id parameter is named seriesId although this is a Driver lookup. As a Guid it binds
    /// positionally like the other FindById members, and only a named-argument call has to spell it
    /// seriesId.
    /// </summary>
    Task<Driver> Driver_FindByIdAsync(Guid seriesId, string[] includes = null);
    Task<Driver> Driver_FindByCodeAsync(string code, string[] includes = null);
    Task<List<Driver>> Driver_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Driver> Driver_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Driver> Driver_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Driver> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Driver> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Driver_AddAsync(Driver driver);
    Task<Guid> Driver_UpdateAsync(Driver driver);
    Task<bool> Driver_DeleteAsync(Driver driver);
    Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers);

    Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<EggGraderType> EggGraderType_FindByIdAsync(Guid id, string[] includes = null);

    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<EggGraderProductionSystemMapping> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid id, string[] includes = null);
    Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);

    Task<List<EggGrader>> EggGrader_GetAllAsync(string search = null, EggGraderFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, EggGraderFilter filter = null, string[] includes = null);
    Task<EggGrader> EggGrader_FindByIdAsync(Guid id, string[] includes = null);
    Task<EggGrader> EggGrader_FindByCodeAsync(string code, string[] includes = null);
    Task<Guid> EggGrader_AddAsync(EggGrader eggGrader);
    Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader);
    Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader);
    /// <summary>
    /// Takes the egg grader id, an equipment id and a StockLevelReference, and returns a plain
    /// Task, so the caller gets nothing back beyond completion or a fault. The two Guids are
    /// adjacent, and passing them swapped still compiles.
    /// </summary>
    Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel);

    Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null);
    Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct);

    Task<List<EggDefect>> EggDefect_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<EggGrade>> EggGrade_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<EggProducerSite> EggProducerSite_FindByIdAsync(Guid id, string[] includes = null);
    Task<EggProducerSite> EggProducerSite_FindByCodeAsync(string code, string[] includes = null);
    Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string search = null, EggProducerSiteFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, EggProducerSiteFilter filter = null, string[] includes = null);
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<EggProducerSite> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<EggProducerSite> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<EggProducerSite> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<EggProducerSite> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Every write member in this group names its parameter eggGrader although it is typed
    /// EggProducerSite. Add, Update and Save all take the same instance and all return a Guid.
    /// </summary>
    Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggGrader);
    Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggGrader);
    Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggGrader);
    Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggGrader);

    Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    Task<EggSize> EggSize_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<EggSize>> EggSize_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<EggSize> EggSize_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<EggSize> EggSize_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<EggSize> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<EggSize> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Writes for EggSize go through this one Save member, which returns a Guid.
    /// </summary>
    Task<Guid> EggSize_SaveAsync(EggSize eggSize);

    Task<Employee> Employee_FindByIdAsync(Guid id, string[] includes = null);
    Task<Employee> Employee_FindByCodeAsync(string code, string[] includes = null);
    Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<List<Employee>> Employee_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Employee> Employee_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Employee> Employee_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Employee> Employee_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Employee> Employee_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Employee_AddAsync(Employee employee);
    Task<Guid> Employee_UpdateAsync(Employee employee);
    Task<bool> Employee_DeleteAsync(Employee employee);
    Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employee);

    Task<HandlingUnit> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[] includes = null);
    Task<HandlingUnit> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[] includes = null);
    Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string search = null, HandlingUnitFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable timestamp under the same HandlingUnitFilter that
    /// HandlingUnit_GetUpdatedSinceAsync takes, so both can be called with one filter. The result
    /// must be checked for null before it can be passed on as that method's non-nullable DateTime.
    /// </summary>
    Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter filter = null, bool includeDeleted = false);
    Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Takes any IEnumerable&lt;Guid&gt;, so arrays, lists and unevaluated queries all bind to this
    /// parameter.
    /// </summary>
    Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes = null);
    Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit);
    /// <summary>
    /// SyncMany takes and returns a list of handling units, while HandlingUnit_SaveAsync takes one
    /// unit and returns only its Guid.
    /// </summary>
    Task<List<HandlingUnit>> HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits);

    Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<HandlingUnitType> HandlingUnitType_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<HandlingUnitType> HandlingUnitType_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<HandlingUnitType> HandlingUnitType_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<HandlingUnitType> HandlingUnitType_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<HandlingUnitType> HandlingUnitType_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType);
    Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType);
    Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType);

    /// <summary>
    /// Both flags default to true, unlike the includeDeleted flags elsewhere, which default to
    /// false. Omitting them therefore passes true for includeNegative and useOperationalUom, and
    /// each must be passed as false explicitly to turn it off.
    /// </summary>
    Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter filter = null, bool includeNegative = true, bool useOperationalUom = true);
    Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId = null, string[] includes = null);
    Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter filter = null);
    Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId);
    /// <summary>
    /// The two current-stock queries take the same optional filter. One returns decimal amounts
    /// keyed by Guid, and the other returns a list of ProductQuantity.
    /// </summary>
    Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter filter = null);
    Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter filter = null);

    Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[] includes = null);
    Task<Location> Location_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<List<Location>> Location_GetAllAsync(string search = null, LocationFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, LocationFilter filter = null, string[] includes = null);
    Task<Location> Location_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Location> Location_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Location> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Location> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Location_AddAsync(Location location);
    Task<Guid> Location_UpdateAsync(Location location);
    Task<bool> Location_DeleteAsync(Location location);

    Task<LocationType> LocationType_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<LocationType>> LocationType_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    Task<Lot> Lot_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes = null);
    Task<List<Lot>> Lot_GetAllAsync(string search = null, LotFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter filter = null, bool includeDeleted = false);
    Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Guid> Lot_SaveAsync(Lot lot);
    Task<List<Lot>> Lot_SyncManyAsync(List<Lot> lots);

    Task<LotType> LotType_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<LotType>> LotType_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    Task<OfflineShipment> OfflineShipment_FindByIdAsync(Guid id, string[] includes = null);
    Task<OfflineShipment> OfflineShipment_FindByBarcodeAsync(string barcode, string[] includes = null);
    Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string search = null, OfflineShipmentFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter filter = null, bool includeDeleted = false);
    Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping);

    /// <summary>
    /// Takes a whole PackSpecProduct rather than its id, a decimal quantity and a location Guid.
    /// decimal keeps quantities exact in base ten, and the signature places no sign or range limit
    /// on the quantity.
    /// </summary>
    Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);

    Task<PackagingMaterialType> PackagingMaterialType_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<PackSpec> PackSpec_FindByIdAsync(Guid id, string[] includes = null);
    Task<PackSpec> PackSpec_FindByCodeAsync(string code, string[] includes = null);
    Task<List<PackSpec>> PackSpec_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<PackSpec> PackSpec_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<PackSpec> PackSpec_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<PackSpec> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<PackSpec> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> PackSpec_AddAsync(PackSpec packSpec);
    Task<Guid> PackSpec_UpdateAsync(PackSpec packSpec);
    /// <summary>
    /// The parameter is named driver but typed PackSpec, so named-argument callers must write
    /// driver.
    /// </summary>
    Task<bool> PackSpec_DeleteAsync(PackSpec driver);

    Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[] includes = null);
    Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<Product> Product_FindByIdAsync(Guid id, string[] includes = null);
    Task<Product> Product_FindByReferenceAsync(string reference, string[] includes = null);
    Task<Product> Product_FindByBarcodeAsync(string barcode, string[] includes = null);
    /// <summary>
    /// The supplier-scoped lookups pair a supplier Guid with a string, while the packaging GTIN
    /// lookup below takes the string alone.
    /// </summary>
    Task<Product> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[] includes = null);
    Task<Product> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[] includes = null);
    Task<Product> Product_FindByPackagingGTINAsync(string gtin, string[] includes = null);
    Task<List<Product>> Product_GetAllAsync(string search = null, ProductFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, ProductFilter filter = null, string[] includes = null);
    Task<Product> Product_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Product> Product_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Product> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Product> Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Product_AddAsync(Product product);
    Task<Guid> Product_UpdateAsync(Product product);
    Task<bool> Product_DeleteAsync(Product product);
    Task<SaveManyResult> Product_SaveManyAsync(List<Product> products);

    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string search = null, ProductHandlingUnitTypeMappingFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping handlingUnitType);
    Task<Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping handlingUnitType);
    Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping handlingUnitType);

    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(string search = null, ProductEggSizeMappingFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<ProductEggSizeMapping> ProductEggSizeMapping_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(Guid id, string[] includes = null);
    Task<Guid> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<Guid> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);

    Task<ProductionBatch> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[] includes = null);
    Task<List<ProductionBatch>> ProductionBatch_GetAllAsync(string search = null, ProductionBatchFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<Guid> ProductionBatch_SaveAsync(ProductionBatch productionBatch);

    Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<ProductionRun> ProductionRun_FindByIdAsync(Guid id, string[] includes = null);
    /// <summary>
    /// Returns a single ProductionRun for one egg grader, whereas ProductionRun_GetUnfinishedAsync
    /// takes no grader id and returns a list.
    /// </summary>
    Task<ProductionRun> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[] includes = null);
    Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[] includes = null);
    /// <summary>
    /// returnAllReplenishments has no default, so every caller must choose it.
    /// ProductionRun_ReturnAllReplenishmentsAsync is also exposed on its own and takes just the run
    /// id.
    /// </summary>
    Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);
    Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun);
    /// <summary>
    /// Unlike the entity Delete members, which take an instance and return bool, this one takes the
    /// run id and returns a plain Task. A failed delete can therefore only surface as a faulted
    /// task.
    /// </summary>
    Task ProductionRun_DeleteAsync(Guid productionRunId);
    /// <summary>
    /// The supply and product steps below all take the run id first and then the child entity or
    /// its id, and each returns a plain Task. No updated run comes back, so seeing the effect means
    /// fetching the run again, for example with ProductionRun_FindByIdAsync.
    /// </summary>
    Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);
    Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);
    /// <summary>
    /// Add and Update take a ProductionRunProduct instance, while Start, Pause, Remove and Finish
    /// take only its Guid. ProductionRun_StartAllProductsAsync needs just the run id.
    /// </summary>
    Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_StartAllProductsAsync(Guid productionRunId);
    /// <summary>
    /// Adding a replenishment takes a StockLevelReference and a decimal quantity. Returning one
    /// also takes a destination location id, and both return a plain Task.
    /// </summary>
    Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);
    Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);
    Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId);
    /// <summary>
    /// The two box-reporting members keyed by egg grader take three strings in the order batch
    /// code, GTIN, box code. Because all three are strings, passing them swapped still compiles.
    /// Both return a Guid.
    /// </summary>
    Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    /// <summary>
    /// The manual and simulated variants instead take the run and batch Guids plus a GTIN and
    /// return a string. Preprinting adds an int quantity and returns a List&lt;string&gt;; nothing
    /// in the signature bounds that quantity, so zero or negative values reach the implementation
    /// as passed.
    /// </summary>
    Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);
    Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode);
    /// <summary>
    /// Takes an explicit bool, so the same member both sets and clears the awaiting-confirmation
    /// flag.
    /// </summary>
    Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value);
    /// <summary>
    /// The first parameter is named id here but productionRunId in the neighbouring members. As the
    /// leading Guid it binds positionally the same way.
    /// </summary>
    Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid id, Guid productionBatchId);
    Task ProductionRun_ConfirmBatchByproductsAsync(Guid id, Guid productionBatchId);
    /// <summary>
    /// Three Guids are followed by two adjacent decimal quantities. Passing either group swapped
    /// compiles, so the order of the cracked and dirty values must be checked by hand.
    /// </summary>
    Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);
    Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId);
    Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId);

    Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<ProductionState>> ProductionState_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<ProductType>> ProductType_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<Series> Series_FindByIdAsync(Guid id, string[] includes = null);
    Task<Series> Series_FindByCodeAsync(string code, string[] includes = null);
    Task<List<Series>> Series_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Series> Series_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Series> Series_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Series> Series_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Series> Series_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Series_AddAsync(Series series);
    Task<Guid> Series_UpdateAsync(Series series);
    Task<bool> Series_DeleteAsync(Series series);

    Task<StockTrackingType> StockTrackingType_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<Supplier> Supplier_FindByIdAsync(Guid id, string[] includes = null);
    Task<Supplier> Supplier_FindByCodeAsync(string code, string[] includes = null);
    Task<List<Supplier>> Supplier_GetAllAsync(string search = null, SupplierFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, SupplierFilter filter = null, string[] includes = null);
    Task<Supplier> Supplier_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Supplier> Supplier_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Supplier> Supplier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Supplier> Supplier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Supplier writes go through Save, which returns a Guid, and Delete, which returns a bool,
    /// with SaveMany taking a whole list and returning one SaveManyResult.
    /// </summary>
    Task<Guid> Supplier_SaveAsync(Supplier supplier);
    Task<bool> Supplier_DeleteAsync(Supplier supplier);
    Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> suppliers);

    Task<Terminal> Terminal_FindByIdAsync(Guid id, string[] includes = null);
    Task<Terminal> Terminal_FindByCodeAsync(string code, string[] includes = null);
    Task<List<Terminal>> Terminal_GetAllAsync(string search = null, TerminalFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includes = null);
    Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, TerminalFilter filter = null, string[] includes = null);
    Task<Terminal> Terminal_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Terminal> Terminal_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Terminal> Terminal_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Terminal> Terminal_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Terminal_AddAsync(Terminal terminal);
    Task<Guid> Terminal_UpdateAsync(Terminal terminal);
    /// <summary>
    /// The parameter is named supplier but typed Terminal, so named-argument callers must write
    /// supplier.
    /// </summary>
    Task<bool> Terminal_DeleteAsync(Terminal supplier);

    /// <summary>
    /// Each print member takes a terminal id, a source id, a printer string, a report id string and
    /// an int copy count, and reports success as a bool. The two label members add an optional list
    /// of codes that defaults to null. The signature sets no limit on numCopies.
    /// </summary>
    Task<bool> PrintServer_PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string> handlingUnitIdentifiers = null);
    Task<bool> PrintServer_PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies);
    Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string> ssccCodes = null);
    Task<bool> PrintServer_PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies);

    Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<TerminalState> TerminalState_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<TerminalState>> TerminalState_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<Guid> TerminalState_AddAsync(TerminalState terminalState);
    Task<Guid> TerminalState_UpdateAsync(TerminalState terminalState);

    Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<TerminalTemplate> TerminalTemplate_FindByIdAsync(Guid id, string[] includes = null);
    Task<TerminalTemplate> TerminalTemplate_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<TerminalTemplate> TerminalTemplate_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<TerminalTemplate> TerminalTemplate_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<TerminalTemplate> TerminalTemplate_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate);
    Task<Guid> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate);
    Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate);

    Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<TerminalType>> TerminalType_GetAllAsync(string[] includes = null, bool includeDeleted = false);

    Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Takes a terminal id and the printer names as plain strings, and returns a list of
    /// TerminalPrinter records.
    /// </summary>
    Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers);

    Task<List<TradeLot>> TradeLot_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<TradeLot> TradeLot_FindByIdAsync(Guid id, string[] includes = null);
    Task<TradeLot> TradeLot_FindByCodeAsync(string code, string[] includes = null);
    Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot);

    Task<UOM> UOM_FindByIdAsync(Guid id, string[] includes = null);
    Task<List<UOM>> UOM_GetAllAsync(string search = null, UomFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, UomFilter filter = null, string[] includes = null);
    /// <summary>
    /// The UOM navigation members put a UomFilter before orderCriteria, unlike the other entities.
    /// A positional call copied from another entity that passes a criteria list first will not
    /// compile here; it needs orderCriteria: as a named argument.
    /// </summary>
    Task<UOM> UOM_GetFirstAsync(UomFilter filter = null, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<UOM> UOM_GetLastAsync(UomFilter filter = null, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<UOM> UOM_GetNextAsync(Guid currentId, UomFilter filter = null, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<UOM> UOM_GetPreviousAsync(Guid currentId, UomFilter filter = null, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> UOM_AddAsync(UOM uom);
    Task<Guid> UOM_UpdateAsync(UOM uom);
    Task<bool> UOM_DeleteAsync(UOM uom);

    Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

    Task<List<User>> User_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<User> User_FindByIdAsync(Guid id, string[] includes = null);
    Task<User> User_FindByUsernameAsync(string username, string[] includes = null);
    Task<User> User_FindByPinCodeAsync(string pinCode, string[] includes = null);
    /// <summary>
    /// userId is optional and nullable, so omitting it passes null. The answer comes back as a
    /// bool.
    /// </summary>
    Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId = null);
    Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<User> User_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<User> User_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<User> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<User> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> User_AddAsync(User user);
    Task<Guid> User_UpdateAsync(User user);
    /// <summary>
    /// The parameter is named customer although it is typed User, so named-argument callers must
    /// write customer.
    /// </summary>
    Task<bool> User_DeleteAsync(User customer);

    Task<List<Vehicle>> Vehicle_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Vehicle> Vehicle_FindByIdAsync(Guid id, string[] includes = null);
    Task<Vehicle> Vehicle_FindByLicensePlateAsync(string licensePlate, string[] includes = null);
    Task<Vehicle> Vehicle_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Vehicle> Vehicle_GetLastAsync(List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Vehicle> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Vehicle> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria = null, string[] includes = null);
    Task<Guid> Vehicle_AddAsync(Vehicle vehicle);
    Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle);
    Task<bool> Vehicle_DeleteAsync(Vehicle vehicle);
    Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles);

    /// <summary>
    /// Report files are keyed by a string id rather than a Guid, and every read takes
    /// includeContent, which defaults to false when omitted. Writes return the ReportFile itself
    /// rather than an id.
    /// </summary>
    Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false);
    Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false);
    Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
    Task<ReportFile> ReportFile_FindByIdAsync(string id, bool includeContent = false);
    Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile);
    Task<ReportFile> ReportFile_UpdateAsync(ReportFile report);
    Task<ReportFile> ReportFile_RenameAsync(string id, string name);
    /// <summary>
    /// Rename and Duplicate both take the string id and a name string, and return a ReportFile.
    /// </summary>
    Task<ReportFile> ReportFile_DuplicateAsync(string id, string name);
    Task<bool> ReportFile_DeleteAsync(ReportFile reportFile);

    /// <summary>
    /// The sequence members all return long values. The lot counter takes a production date; the
    /// Sscc counter takes a prefix string and an int extension digit that the signature does not
    /// range-check; the Lpn counter takes whole Series and Location instances plus a date.
    /// </summary>
    Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate);
    Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit);
    Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date);

    /// <summary>
    /// Takes one request object and returns one result object, both typed for this member alone.
    /// </summary>
    Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request);
}
