/*
 * Implements the supplier, terminal, print-server, terminal screen, state, template, type and
 * printer, trade lot, unit-of-measure and user members of IApiHub as thin proxies over a SignalR
 * HubConnection. Each method sends a hub invocation whose name string matches its own name, passes
 * its parameters in declared order, and returns the Task from InvokeAsync<T>, which completes with
 * the server's result deserialized to T. The only shared state is the class's connection field,
 * and no method keeps state of its own, so the calls may be made in any order and concurrently
 * once the connection is active. Validation, paging, filtering and persistence all happen in the
 * server hub method reached by each name.
 */
#pragma warning disable
#nullable enable

using Microsoft.AspNetCore.SignalR.Client;

namespace Shared.Client.Proxies
{
    public static partial class HubConnectionExtensions
    {
        private sealed partial class GeneratedIApiHub : global::Shared.Interfaces.IApiHub
        {
            /// <summary>
            /// Sends the supplier to the hub method "Supplier_SaveAsync" and completes with the
            /// Guid the server returns. Whether the entity is inserted or updated is decided on the
            /// server, since the same call carries both cases.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> Supplier_SaveAsync(global::Shared.Common.Entities.Supplier supplier)
            {
                // InvokeAsync serializes the arguments, waits for the matching completion message
                // and converts its result to Guid. An exception thrown by the server method, or a
                // connection that is not active, faults this Task instead of returning a value, so
                // callers observe failures when they await.
                return connection.InvokeAsync<global::System.Guid>("Supplier_SaveAsync", supplier);
            }

            /// <summary>
            /// Completes with the bool the server returns for the delete. The whole entity is sent
            /// rather than just its id, so the server receives every field the caller set on it.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> Supplier_DeleteAsync(global::Shared.Common.Entities.Supplier supplier)
            {
                return connection.InvokeAsync<bool>("Supplier_DeleteAsync", supplier);
            }

            /// <summary>
            /// Sends the whole list as a single argument in one invocation, so N suppliers cost one
            /// round trip and not N. The outcome for the batch is whatever SaveManyResult the
            /// server builds; an empty list is still sent as an empty list.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Interfaces.SaveManyResult> Supplier_SaveManyAsync(global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier> suppliers)
            {
                return connection.InvokeAsync<global::Shared.Interfaces.SaveManyResult>("Supplier_SaveManyAsync", suppliers);
            }

            /// <summary>
            /// Looks up one terminal by id; the includes array is forwarded unchanged to say which
            /// related data the server should load. If the server returns null, the Task completes
            /// with null, so callers must check the result.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal> Terminal_FindByIdAsync(global::System.Guid id, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.Terminal>("Terminal_FindByIdAsync", id, includes);
            }

            /// <summary>
            /// Same shape as the id lookup but keyed by a code string. A null or empty code is sent
            /// as given, because this side does no checking.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal> Terminal_FindByCodeAsync(string code, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.Terminal>("Terminal_FindByCodeAsync", code, includes);
            }

            /// <summary>
            /// Four arguments go out in this exact order, and SignalR binds them to the server
            /// method by position, so reordering parameters here without changing the hub would
            /// silently bind the wrong values. The search text, TerminalFilter and includeDeleted
            /// flag are all applied on the server.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> Terminal_GetAllAsync(string search, global::Shared.Common.Filters.TerminalFilter filter, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>("Terminal_GetAllAsync", search, filter, includes, includeDeleted);
            }

            /// <summary>
            /// Returns every terminal whose terminal type matches the given code, as chosen by the
            /// server. The list may be empty; it is not filtered again on this side.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includes)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>("Terminal_GetByTerminalTypeCodeAsync", terminalTypeCode, includes);
            }

            /// <summary>
            /// Sends a DateTime cut-off and returns terminals the server considers changed after
            /// it. Passing includeDeleted as true lets a client that syncs on its own pick up
            /// records removed since the last sync, provided the server returns them under that
            /// flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> Terminal_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>("Terminal_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            }

            /// <summary>
            /// pageNumber and pageSize are sent untouched: there is no range check, so 0 or
            /// negative values reach the server as they are. The PaginatedResult that comes back is
            /// built on the server from the search, filter and includes.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string search, global::Shared.Common.Filters.TerminalFilter filter, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>("Terminal_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
            }

            /// <summary>
            /// Asks the server for the first terminal under the given order criteria. The list is
            /// serialized in order, so criterion 0 is the primary sort key, criterion 1 breaks
            /// ties, and so on.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal> Terminal_GetFirstAsync(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.Terminal>("Terminal_GetFirstAsync", orderCriteria, includes);
            }

            /// <summary>
            /// Mirror of the first-terminal call, asking for the last terminal under the same
            /// ordering rules. Using the same criteria list for first and last keeps the two ends
            /// of one ordering consistent.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal> Terminal_GetLastAsync(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.Terminal>("Terminal_GetLastAsync", orderCriteria, includes);
            }

            /// <summary>
            /// currentId names the record the caller is on; the server finds the one after it under
            /// orderCriteria. For record-by-record browsing, pass the same criteria as for first
            /// and last, or next and previous walk a different sequence.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal> Terminal_GetNextAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.Terminal>("Terminal_GetNextAsync", currentId, orderCriteria, includes);
            }

            /// <summary>
            /// Counterpart of the next-terminal call, giving the terminal before currentId under
            /// the same ordering. What comes back at the start of the sequence is decided by the
            /// server, so a null result has to be handled.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal> Terminal_GetPreviousAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.Terminal>("Terminal_GetPreviousAsync", currentId, orderCriteria, includes);
            }

            /// <summary>
            /// Adds a terminal and completes with the Guid the server returns for it. Add and
            /// update are separate hub methods here, unlike suppliers, so calling the wrong one
            /// reaches a different server path.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> Terminal_AddAsync(global::Shared.Common.Entities.Terminal terminal)
            {
                return connection.InvokeAsync<global::System.Guid>("Terminal_AddAsync", terminal);
            }

            /// <summary>
            /// Sends the modified terminal to "Terminal_UpdateAsync" and returns the server's Guid.
            /// The id that identifies the record travels inside the entity, since no separate key
            /// argument exists.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> Terminal_UpdateAsync(global::Shared.Common.Entities.Terminal terminal)
            {
                return connection.InvokeAsync<global::System.Guid>("Terminal_UpdateAsync", terminal);
            }

            /// <summary>
            /// Deletes through the server and completes with its bool. A server exception faults
            /// the Task instead of producing false.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> Terminal_DeleteAsync(global::Shared.Common.Entities.Terminal terminal)
            {
                return connection.InvokeAsync<bool>("Terminal_DeleteAsync", terminal);
            }

            /// <summary>
            /// Asks the server to print pallet labels for a document on a given terminal's printer.
            /// All six arguments go out in declared order; handlingUnitIdentifiers selects which
            /// labels to print, and numCopies is passed through without any check, so 0 or a
            /// negative count reaches the server as given.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> PrintServer_PrintPalletLabelsAsync(global::System.Guid terminalId, global::System.Guid documentId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> handlingUnitIdentifiers)
            {
                // The bool reports whatever the server returns for the print request. No
                // CancellationToken is passed, so the wait cannot be cancelled from this method.
                return connection.InvokeAsync<bool>("PrintServer_PrintPalletLabelsAsync", terminalId, documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
            }

            /// <summary>
            /// Same as the pallet-label call but for a whole document, so there is no identifier
            /// list. The report id and printer name are plain strings matched on the server.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> PrintServer_PrintDocumentAsync(global::System.Guid terminalId, global::System.Guid documentId, string printer, string reportId, int numCopies)
            {
                return connection.InvokeAsync<bool>("PrintServer_PrintDocumentAsync", terminalId, documentId, printer, reportId, numCopies);
            }

            /// <summary>
            /// Offline variant of pallet-label printing, keyed by an offline shipping id and a list
            /// of SSCC codes instead of handling-unit identifiers. It goes to a separate hub
            /// method, so online and offline requests are never mixed.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)
            {
                return connection.InvokeAsync<bool>("PrintServer_PrintOfflinePalletLabelsAsync", terminalId, offlineShippingId, printer, reportId, numCopies, ssccCodes);
            }

            /// <summary>
            /// Prints an offline shipment as a whole, parallel to the document call. The offline
            /// shipment id is sent in place of a document id.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> PrintServer_PrintOfflineShipmentAsync(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)
            {
                return connection.InvokeAsync<bool>("PrintServer_PrintOfflineShipmentAsync", terminalId, offlineShipmentId, printer, reportId, numCopies);
            }

            /// <summary>
            /// Lists terminal screens with optional includes; includeDeleted lets the server add
            /// soft-deleted rows. No paging is done, so the full list is sent in one reply.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalScreen>> TerminalScreen_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalScreen>>("TerminalScreen_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Looks up a single terminal state by id. A null result from the server comes back as
            /// null.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalState> TerminalState_FindByIdAsync(global::System.Guid id, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TerminalState>("TerminalState_FindByIdAsync", id, includes);
            }

            /// <summary>
            /// Returns all terminal states the server selects for the given includes and deletion
            /// flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>> TerminalState_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>>("TerminalState_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Incremental fetch for terminal states. The usual pattern is to pass the time of the
            /// last successful sync, so only later changes are sent.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>> TerminalState_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>>("TerminalState_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            }

            /// <summary>
            /// Adds a terminal state and returns the server's Guid. There is no delete for terminal
            /// states among these members.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> TerminalState_AddAsync(global::Shared.Common.Entities.TerminalState terminalState)
            {
                return connection.InvokeAsync<global::System.Guid>("TerminalState_AddAsync", terminalState);
            }

            /// <summary>
            /// Updates a terminal state and returns the server's Guid.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> TerminalState_UpdateAsync(global::Shared.Common.Entities.TerminalState terminalState)
            {
                return connection.InvokeAsync<global::System.Guid>("TerminalState_UpdateAsync", terminalState);
            }

            /// <summary>
            /// Lists terminal templates. Terminal template, screen and type lists are each separate
            /// invocations, so loading related data can mean several round trips unless includes
            /// asks the server to attach it.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>> TerminalTemplate_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>("TerminalTemplate_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Change-based fetch for templates, the same shape as the other GetUpdatedSince calls:
            /// a cut-off time, includes and a deletion flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>("TerminalTemplate_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            }

            /// <summary>
            /// Paged template query with search but, unlike terminals, no filter object. The
            /// argument count must match the server method exactly, or the invocation fails when
            /// the server binds the arguments.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>("TerminalTemplate_GetPaginatedAsync", pageNumber, pageSize, search, includes);
            }

            /// <summary>
            /// Fetches one template by id and its requested includes.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate_FindByIdAsync(global::System.Guid id, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate>("TerminalTemplate_FindByIdAsync", id, includes);
            }

            /// <summary>
            /// First template under the given ordering. Unlike the unit-of-measure versions, no
            /// filter is sent, so it covers all templates the server returns.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate_GetFirstAsync(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate>("TerminalTemplate_GetFirstAsync", orderCriteria, includes);
            }

            /// <summary>
            /// Last template under the same ordering.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate_GetLastAsync(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate>("TerminalTemplate_GetLastAsync", orderCriteria, includes);
            }

            /// <summary>
            /// Template after currentId under orderCriteria, used to step forward.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate_GetNextAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate>("TerminalTemplate_GetNextAsync", currentId, orderCriteria, includes);
            }

            /// <summary>
            /// Template before currentId under orderCriteria, used to step back.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate> TerminalTemplate_GetPreviousAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate>("TerminalTemplate_GetPreviousAsync", currentId, orderCriteria, includes);
            }

            /// <summary>
            /// Creates a template and completes with the server's Guid.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> TerminalTemplate_AddAsync(global::Shared.Common.Entities.TerminalTemplate terminalTemplate)
            {
                return connection.InvokeAsync<global::System.Guid>("TerminalTemplate_AddAsync", terminalTemplate);
            }

            /// <summary>
            /// Saves changes to an existing template and completes with the server's Guid.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> TerminalTemplate_UpdateAsync(global::Shared.Common.Entities.TerminalTemplate terminalTemplate)
            {
                return connection.InvokeAsync<global::System.Guid>("TerminalTemplate_UpdateAsync", terminalTemplate);
            }

            /// <summary>
            /// Deletes a template on the server and completes with its bool.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> TerminalTemplate_DeleteAsync(global::Shared.Common.Entities.TerminalTemplate terminalTemplate)
            {
                return connection.InvokeAsync<bool>("TerminalTemplate_DeleteAsync", terminalTemplate);
            }

            /// <summary>
            /// Lists the screens linked to templates, with includes and a deletion flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>("TerminalTemplateScreen_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Lists terminal types. Their codes are what the terminal-type-code lookup takes as
            /// its key.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalType>> TerminalType_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalType>>("TerminalType_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Lists stored terminal printers with includes and a deletion flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> TerminalPrinter_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>("TerminalPrinter_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Sends a terminal id and a list of printer names, and completes with the
            /// TerminalPrinter list the server returns after its sync. Any names that repeat are
            /// sent as they are, and the server alone decides how they are matched.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> TerminalPrinter_SyncAllAsync(global::System.Guid terminalId, global::System.Collections.Generic.List<string> printers)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>("TerminalPrinter_SyncAllAsync", terminalId, printers);
            }

            /// <summary>
            /// Lists trade lots with includes and a deletion flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>> TradeLot_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>>("TradeLot_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Paged trade lot query; page values and search text pass straight through.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>("TradeLot_GetPaginatedAsync", pageNumber, pageSize, search, includes);
            }

            /// <summary>
            /// Single trade lot by id.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TradeLot> TradeLot_FindByIdAsync(global::System.Guid id, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TradeLot>("TradeLot_FindByIdAsync", id, includes);
            }

            /// <summary>
            /// Single trade lot by code. A null result means the server found no match or chose to
            /// return nothing.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.TradeLot> TradeLot_FindByCodeAsync(string code, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.TradeLot>("TradeLot_FindByCodeAsync", code, includes);
            }

            /// <summary>
            /// Like suppliers, trade lots use a single save call for both add and update, and get
            /// back the server's Guid.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> TradeLot_SaveAsync(global::Shared.Common.Entities.TradeLot tradeLot)
            {
                return connection.InvokeAsync<global::System.Guid>("TradeLot_SaveAsync", tradeLot);
            }

            /// <summary>
            /// Single unit of measure by id.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM> UOM_FindByIdAsync(global::System.Guid id, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.UOM>("UOM_FindByIdAsync", id, includes);
            }

            /// <summary>
            /// Lists units of measure with a UomFilter; search, filter, includes and includeDeleted
            /// are sent in this order and bound by position.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> UOM_GetAllAsync(string search, global::Shared.Common.Filters.UomFilter filter, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>("UOM_GetAllAsync", search, filter, includes, includeDeleted);
            }

            /// <summary>
            /// Incremental fetch for units of measure since the given time.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> UOM_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>("UOM_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            }

            /// <summary>
            /// Paged unit-of-measure query with both search text and a UomFilter.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string search, global::Shared.Common.Filters.UomFilter filter, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>("UOM_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
            }

            /// <summary>
            /// Unlike the terminal and template navigation calls, the unit-of-measure ones also
            /// carry a UomFilter. The server can then pick the first record inside the filtered set
            /// and not across every unit.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM> UOM_GetFirstAsync(global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.UOM>("UOM_GetFirstAsync", filter, orderCriteria, includes);
            }

            /// <summary>
            /// Last unit of measure within the filter under the given ordering.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM> UOM_GetLastAsync(global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.UOM>("UOM_GetLastAsync", filter, orderCriteria, includes);
            }

            /// <summary>
            /// currentId comes before filter here, and the server binds by position, so this order
            /// must match the hub method exactly.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM> UOM_GetNextAsync(global::System.Guid currentId, global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.UOM>("UOM_GetNextAsync", currentId, filter, orderCriteria, includes);
            }

            /// <summary>
            /// Unit of measure before currentId within the filtered, ordered set.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM> UOM_GetPreviousAsync(global::System.Guid currentId, global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.UOM>("UOM_GetPreviousAsync", currentId, filter, orderCriteria, includes);
            }

            /// <summary>
            /// Adds a unit of measure and returns the server's Guid.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> UOM_AddAsync(global::Shared.Common.Entities.UOM uom)
            {
                return connection.InvokeAsync<global::System.Guid>("UOM_AddAsync", uom);
            }

            /// <summary>
            /// Updates a unit of measure and returns the server's Guid.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Guid> UOM_UpdateAsync(global::Shared.Common.Entities.UOM uom)
            {
                return connection.InvokeAsync<global::System.Guid>("UOM_UpdateAsync", uom);
            }

            /// <summary>
            /// Deletes a unit of measure and returns the server's bool.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> UOM_DeleteAsync(global::Shared.Common.Entities.UOM uom)
            {
                return connection.InvokeAsync<bool>("UOM_DeleteAsync", uom);
            }

            /// <summary>
            /// Lists unit-of-measure categories with includes and a deletion flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>> UOMCategory_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>>("UOMCategory_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Incremental fetch for unit-of-measure categories.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>> UOMCategory_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>>("UOMCategory_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            }

            /// <summary>
            /// Lists users with includes and a deletion flag.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>> User_GetAllAsync(string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>("User_GetAllAsync", includes, includeDeleted);
            }

            /// <summary>
            /// Single user by id.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.User> User_FindByIdAsync(global::System.Guid id, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.User>("User_FindByIdAsync", id, includes);
            }

            /// <summary>
            /// Single user by username, with matching done on the server.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.User> User_FindByUsernameAsync(string username, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.User>("User_FindByUsernameAsync", username, includes);
            }

            /// <summary>
            /// Single user by PIN code. The PIN travels as a method argument over the hub
            /// connection, so it is protected only as far as the connection's transport is.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.Entities.User> User_FindByPinCodeAsync(string pinCode, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.Entities.User>("User_FindByPinCodeAsync", pinCode, includes);
            }

            /// <summary>
            /// Checks on the server whether a PIN is already taken. userId is nullable: null is
            /// sent for a new user, while a value presumably lets the server skip that user's own
            /// PIN when editing.
            /// </summary>
            public global::System.Threading.Tasks.Task<bool> User_PinCodeExistsAsync(string pinCode, global::System.Guid? userId)
            {
                return connection.InvokeAsync<bool>("User_PinCodeExistsAsync", pinCode, userId);
            }

            /// <summary>
            /// Incremental fetch for users since the given time.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>> User_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, bool includeDeleted)
            {
                return connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>("User_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            }

            /// <summary>
            /// Paged user query with search text and includes.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
            {
                return connection.InvokeAsync<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>>("User_GetPaginatedAsync", pageNumber, pageSize, search, includes);
            }
        }
    }
}
