/*
 * Supplies a typed SignalR client for IApiHub. GeneratedIApiHub forwards each interface call to
 * HubConnection.InvokeAsync, passing the method's own name as the hub method string and the
 * arguments in declaration order. The server must therefore expose methods with identical names
 * and compatible parameters at each position. The proxy keeps no state beyond the connection
 * captured by its primary constructor, and every method returns the connection's task unchanged,
 * so completion, failures and cancellation all come from SignalR. CallbackProviderRegistration
 * disposes its collection of registrations one by one, collecting failures so that each
 * registration is attempted before any error is raised.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.AspNetCore.SignalR.Protocol;
using Nerdbank.MessagePack;
using Nerdbank.MessagePack.SignalR;
using PolyType;
using Shared.Common.Dtos;
using static Shared.Common.Diagnostics.PerfTrace;

namespace Shared.Client.Proxies;

/// <summary>
/// Provides typed SignalR client extensions for the IApiHub service hub interface.
/// </summary>
public static partial class HubConnectionExtensions
{
    private sealed partial class CallbackProviderRegistration : IDisposable
    {
        /// <summary>
        /// Disposes every held registration and then forgets them; failures are gathered rather
        /// than stopping the loop, so one faulty registration cannot leave the others alive.
        /// </summary>
        public void Dispose()
        {
            // Makes repeated calls harmless: after the first Dispose the field is null and later
            // calls return at once without touching any registration.
            if (registrations == null) return;
            // Created lazily, so the common path where every registration disposes cleanly
            // allocates nothing and the final check sees null.
            List<Exception>? exceptions = null;
            foreach (var registration in registrations)
            {
                // Each Dispose runs in its own try so the loop always reaches the end of the
                // collection, whatever an earlier registration throws.
                try
                {
                    registration.Dispose();
                }
                catch (Exception ex)
                {
                    (exceptions ??= []).Add(ex);
                }
            }
            // Cleared before any exception is thrown, so a caller that catches the
            // AggregateException and disposes again does not re-dispose registrations that already
            // ran or already failed.
            registrations = null;

            // Example: with three registrations where only the second throws, the first and third
            // are still disposed, the field becomes null, and an AggregateException holding that
            // one inner exception is raised.
            if (exceptions != null) throw new AggregateException(exceptions);
        }
    }

    private sealed partial class GeneratedIApiHub(HubConnection connection) : Shared.Interfaces.IApiHub
    {
        /// <inheritdoc />
        public Task Cache_ClearServerCacheAsync()
        {
            // Uses the untyped InvokeAsync overload, so the task carries no value and completes
            // when the server reports that the invocation finished; the string literal must match
            // the server method name because SignalR dispatches by that name.
            return connection.InvokeAsync("Cache_ClearServerCacheAsync");
        }

        /// <inheritdoc />
        public Task<Guid> Release_GetInstanceIdAsync()
        {
            // The generic argument tells the hub protocol which type to read the server's return
            // value as; here it is a Guid.
            return connection.InvokeAsync<Guid>("Release_GetInstanceIdAsync");
        }

        /// <inheritdoc />
        public Task<SemanticVersionDto> Release_GetServerVersionAsync()
        {
            // Takes no arguments and reads the server's return value as SemanticVersionDto, so the
            // DTO has to be serializable by the protocol the connection was built with.
            return connection.InvokeAsync<SemanticVersionDto>("Release_GetServerVersionAsync");
        }

        /// <inheritdoc />
        public Task<SemanticVersionDto> Release_CheckForServerUpdatesAsync()
        {
            // Same call shape as the server-version query, differing only in the hub method name
            // sent.
            return connection.InvokeAsync<SemanticVersionDto>("Release_CheckForServerUpdatesAsync");
        }

        /// <inheritdoc />
        public Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto version)
        {
            // The DTO is sent as the single positional argument, and the server's bool result is
            // passed back unchanged to the caller.
            return connection.InvokeAsync<bool>("Release_ApplyServerUpdateAsync", version);
        }

        /// <inheritdoc />
        public Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync()
        {
            // The result is read back as a list of Guids; no filtering or copying happens on the
            // client side.
            return connection.InvokeAsync<List<Guid>>("Hub_GetConnectedTerminalIdsAsync");
        }

        /// <inheritdoc />
        public Task<Shared.Interfaces.AuthLoginResult> Auth_Login(string username, string password)
        {
            // Username and password are sent in this order as positional arguments, so the server
            // method must declare them in the same order or each value lands in the other's
            // parameter.
            return connection.InvokeAsync<Shared.Interfaces.AuthLoginResult>("Auth_Login", username, password);
        }

        /// <inheritdoc />
        public Task<Shared.Interfaces.AuthLoginResult> Auth_LoginWithPinCode(string pinCode)
        {
            // The pin code is the only argument; the result type is the same AuthLoginResult used
            // by the username/password login.
            return connection.InvokeAsync<Shared.Interfaces.AuthLoginResult>("Auth_LoginWithPinCode", pinCode);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Address>> Address_GetAllAsync(string[] includes, bool includeDeleted)
        {
            // Both the includes array and the includeDeleted flag are passed through as given;
            // their meaning is decided by the server method.
            return connection.InvokeAsync<List<Shared.Common.Entities.Address>>("Address_GetAllAsync", includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.BOM> BOM_FindByIdAsync(Guid id, string[] includes)
        {
            // The id comes first and the includes array second; the server parameter order must
            // match exactly.
            return connection.InvokeAsync<Shared.Common.Entities.BOM>("BOM_FindByIdAsync", id, includes);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.BOM>> BOM_GetAllAsync(string[] includes, bool includeDeleted)
        {
            // Same argument pattern as the address listing: includes, then includeDeleted.
            return connection.InvokeAsync<List<Shared.Common.Entities.BOM>>("BOM_GetAllAsync", includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.BOM>> BOM_GetByProductIdAsync(Guid productId, string[] includes)
        {
            // The product id is sent first, followed by the includes array.
            return connection.InvokeAsync<List<Shared.Common.Entities.BOM>>("BOM_GetByProductIdAsync", productId, includes);
        }

        /// <inheritdoc />
        public Task<Guid> BOM_AddAsync(Shared.Common.Entities.BOM bom)
        {
            // The whole BOM entity is serialized as one argument, and the Guid returned by the
            // server is handed back as the task result.
            return connection.InvokeAsync<Guid>("BOM_AddAsync", bom);
        }

        /// <inheritdoc />
        public Task<Guid> BOM_UpdateAsync(Shared.Common.Entities.BOM bom)
        {
            // Sends the full entity like the add call and also returns a Guid.
            return connection.InvokeAsync<Guid>("BOM_UpdateAsync", bom);
        }

        /// <inheritdoc />
        public Task<bool> BOM_DeleteAsync(Shared.Common.Entities.BOM bom)
        {
            // Deletion sends the entire entity rather than only its id, so the entity type must be
            // serializable for this call as well.
            return connection.InvokeAsync<bool>("BOM_DeleteAsync", bom);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_FindByIdAsync(Guid id, string[] includes)
        {
            // Finds by id with an includes array, the same pattern as the BOM lookup.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_FindByIdAsync", id, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_FindByCodeAsync(string code, string[] includes)
        {
            // The code string is sent ahead of the includes array.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_FindByCodeAsync", code, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_FindByVatNumberAsync(string vatNumber, string[] includes)
        {
            // Same as the code lookup, with the VAT number as the first argument.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_FindByVatNumberAsync", vatNumber, includes);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Carrier>> Carrier_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            // The DateTime is sent as-is, so whether it is treated as local or UTC time depends on
            // how the protocol serializes it and how the server reads it.
            return connection.InvokeAsync<List<Shared.Common.Entities.Carrier>>("Carrier_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Carrier>> Carrier_GetAllAsync(string search, Shared.Common.Filters.CarrierFilter filter, string[] includes, bool includeDeleted)
        {
            // Four positional arguments in the order search, filter, includes, includeDeleted; the
            // CarrierFilter object is serialized as a whole.
            return connection.InvokeAsync<List<Shared.Common.Entities.Carrier>>("Carrier_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string search, Shared.Common.Filters.CarrierFilter filter, string[] includes)
        {
            // Page number and page size are forwarded with no client-side checks, so any range
            // rules are applied on the server, if at all.
            return connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Carrier>>("Carrier_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Carrier>> Carrier_GetPaginated2Async(int pageNumber, int pageSize, string search, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // Replaces the filter with a list of order criteria; otherwise the argument order
            // matches the first paginated call.
            return connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Carrier>>("Carrier_GetPaginated2Async", pageNumber, pageSize, search, orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_GetFirstAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // Only the ordering list and includes are sent; which record counts as first is
            // decided on the server using those criteria.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_GetFirstAsync", orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_GetLastAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // Mirror of the first-record call with a different hub method name.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_GetLastAsync", orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_GetNextAsync(Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // The current id leads the arguments, followed by the ordering list and includes.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_GetNextAsync", currentId, orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Carrier> Carrier_GetPreviousAsync(Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // Same argument order as the next-record call.
            return connection.InvokeAsync<Shared.Common.Entities.Carrier>("Carrier_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Guid> Carrier_AddAsync(Shared.Common.Entities.Carrier carrier)
        {
            // Same add pattern as for BOM: the whole entity is sent and a Guid comes back.
            return connection.InvokeAsync<Guid>("Carrier_AddAsync", carrier);
        }

        /// <inheritdoc />
        public Task<Guid> Carrier_UpdateAsync(Shared.Common.Entities.Carrier carrier)
        {
            // Returns a Guid like the add call.
            return connection.InvokeAsync<Guid>("Carrier_UpdateAsync", carrier);
        }

        /// <inheritdoc />
        public Task<bool> Carrier_DeleteAsync(Shared.Common.Entities.Carrier carrier)
        {
            // Sends the full entity and returns the server's bool.
            return connection.InvokeAsync<bool>("Carrier_DeleteAsync", carrier);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Company> Company_GetAsync()
        {
            // Takes no arguments and reads the result as a single Company.
            return connection.InvokeAsync<Shared.Common.Entities.Company>("Company_GetAsync");
        }

        /// <inheritdoc />
        public Task<Guid> Company_UpdateAsync(Shared.Common.Entities.Company company)
        {
            // Sends the whole Company entity and returns the server's Guid.
            return connection.InvokeAsync<Guid>("Company_UpdateAsync", company);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Country> Country_FindByIso2Async(string iso2, string[] includes)
        {
            // The ISO2 string is sent first, then the includes array.
            return connection.InvokeAsync<Shared.Common.Entities.Country>("Country_FindByIso2Async", iso2, includes);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Country>> Country_GetAllAsync(string[] includes, bool includeDeleted)
        {
            // Same includes/includeDeleted pattern as the other full listings.
            return connection.InvokeAsync<List<Shared.Common.Entities.Country>>("Country_GetAllAsync", includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_FindByIdAsync(Guid id, string[] includes)
        {
            // Customer lookups repeat the carrier pattern: id, code or VAT number first, includes
            // second.
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_FindByIdAsync", id, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_FindByCodeAsync(string code, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_FindByCodeAsync", code, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_FindByVatNumberAsync(string vatNumber, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_FindByVatNumberAsync", vatNumber, includes);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Customer>> Customer_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        {
            // As with carriers, the DateTime is forwarded without conversion.
            return connection.InvokeAsync<List<Shared.Common.Entities.Customer>>("Customer_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Customer>> Customer_GetAllAsync(string search, Shared.Common.Filters.CustomerFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Shared.Common.Entities.Customer>>("Customer_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string search, Shared.Common.Filters.CustomerFilter filter, string[] includes)
        {
            // Uses CustomerFilter in the same position where the carrier call places
            // CarrierFilter.
            return connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Customer>>("Customer_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Customer>> Customer_GetPaginated2Async(int pageNumber, int pageSize, string search, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Customer>>("Customer_GetPaginated2Async", pageNumber, pageSize, search, orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_GetFirstAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_GetFirstAsync", orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_GetLastAsync(List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_GetLastAsync", orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_GetNextAsync(Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // Positional order is currentId, orderCriteria, includes, the same as the carrier
            // navigation calls.
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_GetNextAsync", currentId, orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Customer> Customer_GetPreviousAsync(Guid currentId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Customer>("Customer_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        /// <inheritdoc />
        public Task<Guid> Customer_AddAsync(Shared.Common.Entities.Customer customer)
        {
            return connection.InvokeAsync<Guid>("Customer_AddAsync", customer);
        }

        /// <inheritdoc />
        public Task<Guid> Customer_UpdateAsync(Shared.Common.Entities.Customer customer)
        {
            return connection.InvokeAsync<Guid>("Customer_UpdateAsync", customer);
        }

        /// <inheritdoc />
        public Task<bool> Customer_DeleteAsync(Shared.Common.Entities.Customer customer)
        {
            return connection.InvokeAsync<bool>("Customer_DeleteAsync", customer);
        }

        /// <inheritdoc />
        public Task<Shared.Interfaces.SaveManyResult> Customer_SaveManyAsync(List<Shared.Common.Entities.Customer> customers)
        {
            // The list is sent as a single argument holding every customer, and the server's
            // SaveManyResult is returned unchanged.
            return connection.InvokeAsync<Shared.Interfaces.SaveManyResult>("Customer_SaveManyAsync", customers);
        }

        /// <inheritdoc />
        public Task Diagnostics_LogPerfTraceAsync(Shared.Common.Diagnostics.PerfTrace.PerfTraceResult perfTraceResult)
        {
            // Uses the untyped overload, so the caller can only observe completion or failure, not
            // a returned value.
            return connection.InvokeAsync("Diagnostics_LogPerfTraceAsync", perfTraceResult);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.DocumentLease>> DocumentLease_GetActiveAsync()
        {
            // Takes no arguments and returns whatever list of leases the server sends back.
            return connection.InvokeAsync<List<Shared.Common.Entities.DocumentLease>>("DocumentLease_GetActiveAsync");
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.DocumentLease> DocumentLease_FindByDocumentIdAsync(Guid documentId)
        {
            return connection.InvokeAsync<Shared.Common.Entities.DocumentLease>("DocumentLease_FindByDocumentIdAsync", documentId);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.DocumentLease> DocumentLease_AcquireAsync(Guid id, Guid terminalId, TimeSpan ttl)
        {
            // Order is document id, terminal id, then the TimeSpan ttl; the two Guids share a
            // type, so swapping them would still serialize without any type error.
            return connection.InvokeAsync<Shared.Common.Entities.DocumentLease>("DocumentLease_AcquireAsync", id, terminalId, ttl);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.DocumentLease> DocumentLease_RenewAsync(Shared.Common.Entities.DocumentLease documentLease, TimeSpan ttl)
        {
            // Sends the existing lease entity together with a new ttl, and the server's lease
            // result is returned.
            return connection.InvokeAsync<Shared.Common.Entities.DocumentLease>("DocumentLease_RenewAsync", documentLease, ttl);
        }

        /// <inheritdoc />
        public Task<bool> DocumentLease_ReleaseAsync(Shared.Common.Entities.DocumentLease documentLease)
        {
            // Sends the lease entity and returns the server's bool.
            return connection.InvokeAsync<bool>("DocumentLease_ReleaseAsync", documentLease);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.DocumentLease> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        {
            // Same argument order and types as the normal acquire call; only the hub method name
            // differs.
            return connection.InvokeAsync<Shared.Common.Entities.DocumentLease>("DocumentLease_ForceAcquireAsync", documentId, terminalId, ttl);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Document>> Document_GetAllAsync(string search, Shared.Common.Filters.DocumentFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Shared.Common.Entities.Document>>("Document_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<int> Document_GetCountAsync(Shared.Common.Filters.DocumentFilter filter, bool includeDeleted)
        {
            // The count comes back as an int; the filter and includeDeleted are forwarded
            // unchanged.
            return connection.InvokeAsync<int>("Document_GetCountAsync", filter, includeDeleted);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Document>> Document_GetDocumentWithRelatedList(Guid id, string[] includes)
        {
            return connection.InvokeAsync<List<Shared.Common.Entities.Document>>("Document_GetDocumentWithRelatedList", id, includes);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Document>> Document_SyncManyAsync(List<Shared.Common.Entities.Document> documents)
        {
            // Sends the whole list in one invocation and returns the list the server sends back,
            // which is a separate result from the list passed in.
            return connection.InvokeAsync<List<Shared.Common.Entities.Document>>("Document_SyncManyAsync", documents);
        }

        /// <inheritdoc />
        public Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
        {
            // Both ids are nullable and are passed as given; the result is also nullable, so
            // callers have to handle a null date.
            return connection.InvokeAsync<DateTime?>("Document_GetLastDateAsync", documentTypeId, seriesId);
        }

        /// <inheritdoc />
        public Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId, Guid? destinationLocationId, bool includeDeleted)
        {
            // Three positional arguments: seriesId, destinationLocationId, includeDeleted.
            return connection.InvokeAsync<DateTime?>("Document_GetLastUpdatedAtAsync", seriesId, destinationLocationId, includeDeleted);
        }

        /// <inheritdoc />
        public Task<List<Shared.Common.Entities.Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId, string[] includes, bool includeDeleted)
        {
            // Five arguments in the order dateTime, seriesId, destinationLocationId, includes,
            // includeDeleted; adding a parameter on either side requires changing both sides in
            // step.
            return connection.InvokeAsync<List<Shared.Common.Entities.Document>>("Document_GetUpdatedSinceAsync", dateTime, seriesId, destinationLocationId, includes, includeDeleted);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Document> Document_FindByIdAsync(Guid documentId, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Document>("Document_FindByIdAsync", documentId, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Document> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Document>("Document_FindByProductionBatchIdAsync", productionBatchId, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Document> Document_FindByBarcodeAsync(string barcode, string[] includes)
        {
            // The barcode string is sent first, then the includes array.
            return connection.InvokeAsync<Shared.Common.Entities.Document>("Document_FindByBarcodeAsync", barcode, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Document> Document_FindByRelatedDocumentIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.Entities.Document>("Document_FindByRelatedDocumentIdAsync", id, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
        {
            return connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Document>>("Document_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.PaginatedResult<Shared.Common.Entities.Document>> Document_GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string search, string[] includes)
        {
            // The two nullable ids come before the paging values here, whereas the other paginated
            // calls begin with the page number.
            return connection.InvokeAsync<Shared.Common.PaginatedResult<Shared.Common.Entities.Document>>("Document_GetPaginatedOfTypeAndSeriesAsync", documentTypeId, seriesId, pageNumber, pageSize, search, includes);
        }

        /// <inheritdoc />
        public Task<Shared.Common.Entities.Document> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            // Unlike the paged query, the type and series ids are non-nullable here, so a value
            // must always be supplied for both.
            return connection.InvokeAsync<Shared.Common.Entities.Document>("Document_GetFirstAsync", documentTypeId, seriesId, orderCriteria, includes);
        }
    }
}
