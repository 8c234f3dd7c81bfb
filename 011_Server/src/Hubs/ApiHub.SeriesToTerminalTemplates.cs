/*
 * Most methods here forward a client call to the matching injected entity service, await it and
 * return its result unchanged, so validation, filtering and persistence happen in those services.
 * Ordering queries first turn the client's serializable order criteria into typed OrderCriterion
 * lists, and pass null when the client sends none. Successful series, supplier and terminal writes
 * then notify the other connected clients through Clients.Others without awaiting the send. The
 * print methods take a different path: they look up a terminal's connection id in
 * _terminalConnections, call one method on that single client, and return its boolean reply,
 * turning a missing connection or an exception into false.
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
    #region Series

    // Get
    public async Task<Series?> Series_GetPreviousAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // Select keeps the client's order, so a list with two criteria becomes two typed criteria
        // in the same sequence; the ?. turns a null list into null rather than an empty list, and
        // the service decides what ordering to use then.
        List<OrderCriterion<Series>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();

        // Looks up the entity just before currentId under that ordering; a null result is passed
        // back to the client as is.
        Series? result = await _seriesService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    // Add
    public async Task<Guid> Series_AddAsync(Series series)
    {
        Guid result = await _seriesService.AddAsync(series);
        // The broadcast runs only after AddAsync returns, so a failed add notifies no one. The
        // task is discarded rather than awaited, so the caller gets the new id without waiting for
        // delivery. Others excludes the calling connection, so the caller learns the id only from
        // the return value.
        _ = Clients.Others.Series_Created(result);
        return result;
    }

    // Update
    public async Task<Guid> Series_UpdateAsync(Series series)
    {
        // Other clients are told the id the service returned; an exception from UpdateAsync skips
        // the notification.
        Guid result = await _seriesService.UpdateAsync(series);
        _ = Clients.Others.Series_Updated(result);
        return result;
    }

    // Delete
    public async Task<bool> Series_DeleteAsync(Series series)
    {
        bool result = await _seriesService.DeleteAsync(series);
        // Series.Id must be set: the cast of a null Id throws after DeleteAsync has already run.
        // The Deleted event is sent whether the service returned true or false.
        _ = Clients.Others.Series_Deleted((Guid)series.Id!);
        return result;
    }
    #endregion


    #region StockTrackingType

    // Get
    public async Task<StockTrackingType?> StockTrackingType_FindByIdAsync(Guid id,
       string[]? includes = null)
    {
        // A missing id gives null; includes is passed through without checks.
        StockTrackingType? result = await _stockTrackingTypeService.FindByIdAsync(id, includes);
        return result;
    }

    // Get
    public async Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // includeDeleted defaults to false, so a client that omits it gets the service's default
        // listing.
        List<StockTrackingType> result = await _stockTrackingTypeService.GetAllAsync(includes, includeDeleted);
        return result;
    }
    #endregion


    #region Supplier
    public async Task<List<Supplier>> Supplier_GetAllAsync(string? search = null,
        SupplierFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // Search text, filter, includes and the deleted flag all go to the service unchanged; how
        // a null search or filter narrows the list is decided there.
        List<Supplier> result = await _supplierService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    public async Task<Supplier?> Supplier_FindByIdAsync(Guid id,
       string[]? includes = null)
    {
        Supplier? result = await _supplierService.FindByIdAsync(id, includes);
        return result;
    }

    public async Task<Supplier?> Supplier_FindByCodeAsync(string code, string[]? includes = null)
    {
        Supplier? result = await _supplierService.FindByCodeAsync(code, includes);
        return result;
    }

    public async Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // The timestamp is forwarded as received, with no time-zone conversion in the hub.
        List<Supplier> result = await _supplierService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    public async Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = null,
        SupplierFilter? supplierFilter = null,
        string[]? includes = null)
    {
        // pageNumber and pageSize are not range-checked here, so zero or negative values reach the
        // service unchanged.
        PaginatedResult<Supplier> result = await _supplierService.GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes);
        return result;
    }

    public async Task<Supplier?> Supplier_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Same conversion as the other ordering queries; with no criteria, first is decided by the
        // service's default order.
        List<OrderCriterion<Supplier>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();

        Supplier? result = await _supplierService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Supplier?> Supplier_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Uses the same ordering as GetFirst, so first and last are the two ends of one sequence
        // when both get the same criteria.
        List<OrderCriterion<Supplier>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();

        Supplier? result = await _supplierService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Supplier?> Supplier_GetNextAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // Next and previous are relative to currentId; the client must send the same criteria used
        // to reach that record, or the step follows a different sequence.
        List<OrderCriterion<Supplier>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();

        Supplier? result = await _supplierService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Supplier?> Supplier_GetPreviousAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Supplier>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();

        Supplier? result = await _supplierService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Guid> Supplier_SaveAsync(Supplier supplier)
    {
        try
        {
            // Captured before the save so the event reflects the supplier as the client sent it: a
            // supplier with no Id counts as new.
            bool isNew = !supplier.Id.HasValue;
            Guid result = await _supplierService.SaveAsync(supplier);

            // For example, a supplier sent with Id null fires Supplier_Created with the new id,
            // while one sent with an Id fires Supplier_Updated. A failed save throws before either
            // event.
            if (isNew)
                _ = Clients.Others.Supplier_Created(result);
            else
                _ = Clients.Others.Supplier_Updated(result);

            return result;
        }
        catch (Exception ex)
        {
            // SignalR passes a HubException's message to the calling client, while other
            // exceptions reach the client only as a generic error, so the message is rethrown as a
            // HubException after it is logged to the console.
            Console.WriteLine($"Supplier_SaveAsync - Wrapping exception of type {ex.GetType()} and message: {ex.Message}");
            throw new HubException(ex.Message, ex);
        }
    }

    public async Task<bool> Supplier_DeleteAsync(Supplier supplier)
    {
        // Unlike SaveAsync, errors here propagate without wrapping.
        bool result = await _supplierService.DeleteAsync(supplier);

        // Needs supplier.Id set, or the cast throws after the delete ran; the event is sent
        // regardless of the boolean result.
        _ = Clients.Others.Supplier_Deleted((Guid)supplier.Id!);

        return result;
    }

    public async Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> suppliers)
    {
        // One batch call; the result carries separate lists of created and updated ids.
        SaveManyResult result = await _supplierService.SaveManyAsync(suppliers);

        // A single Suppliers_Changed event covers the whole batch instead of one event per
        // supplier; the third list is always sent empty.
        _ = Clients.Others.Suppliers_Changed(result.CreatedIds, result.UpdatedIds, []);
        return result;
    }
    #endregion

    #region Terminal

    // Find
    public async Task<Terminal?> Terminal_FindByIdAsync(Guid id,
       string[]? includes = null)
    {
        // The find methods return null when nothing matches; includes is forwarded unchecked.
        Terminal? result = await _terminalService.FindByIdAsync(id, includes);
        return result;
    }

    // Find
    public async Task<Terminal?> Terminal_FindByCodeAsync(string code,
        string[]? includes = null)
    {
        Terminal? result = await _terminalService.FindByCodeAsync(code, includes);
        return result;
    }

    // Get
    public async Task<List<Terminal>> Terminal_GetAllAsync(
        string? search = null,
        TerminalFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // All four arguments go to the service unchanged.
        List<Terminal> result = await _terminalService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }


    public async Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(
        string terminalTypeCode,
        string[]? includes = null)
    {
        // Only the type code selects terminals here; there is no search, filter or deleted flag on
        // this call.
        List<Terminal> result = await _terminalService.GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
        return result;
    }

    public async Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        List<Terminal> result = await _terminalService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    public async Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(
       int pageNumber, int pageSize,
       string? search = null,
       TerminalFilter? filter = null,
       string[]? includes = null)
    {
        // Page bounds go to the service unchecked, as in the supplier paging.
        PaginatedResult<Terminal> result = await _terminalService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return result;
    }

    public async Task<Terminal?> Terminal_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // A null criteria list stays null, so the service's default order picks the first
        // terminal.
        List<OrderCriterion<Terminal>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();

        Terminal? result = await _terminalService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Terminal?> Terminal_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<Terminal>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();

        Terminal? result = await _terminalService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Terminal?> Terminal_GetNextAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // Stepping is relative to currentId under the given ordering; the same criteria must be
        // sent on every step for consistent navigation.
        List<OrderCriterion<Terminal>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();

        Terminal? result = await _terminalService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Terminal?> Terminal_GetPreviousAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Terminal>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();

        Terminal? result = await _terminalService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    // Add
    public async Task<Guid> Terminal_AddAsync(Terminal terminal)
    {
        Guid result = await _terminalService.AddAsync(terminal);
        // Fire-and-forget broadcast to every connection except the caller, sent only once AddAsync
        // succeeds.
        _ = Clients.Others.Terminal_Created(result);
        return result;
    }

    // Update
    public async Task<Guid> Terminal_UpdateAsync(Terminal terminal)
    {
        Guid result = await _terminalService.UpdateAsync(terminal);
        // Sent only when UpdateAsync completes without throwing.
        _ = Clients.Others.Terminal_Updated(result);
        return result;
    }

    // Delete
    public async Task<bool> Terminal_DeleteAsync(Terminal terminal)
    {
        bool result = await _terminalService.DeleteAsync(terminal);
        // terminal.Id must be set, or the cast throws after DeleteAsync ran; the event is sent
        // whether the delete returned true or false.
        _ = Clients.Others.Terminal_Deleted((Guid)terminal.Id!);
        return result;
    }

    /// <summary>
    /// The caller names a target terminal; the print itself runs on that terminal's connected
    /// client, and this hub only relays the request and the reply.
    /// </summary>
    public async Task<bool> PrintServer_PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        // _terminalConnections maps a terminal id to its SignalR connection id; an unknown or
        // unregistered terminal gives false without contacting any client.
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintPalletLabelsAsync - Terminal connection not found");
            return false;
        }

        // Clients.Client builds a proxy for one connection id; the null check turns a missing
        // proxy into false.
        var apiHubClient = Clients.Client(connectionId);
        if (apiHubClient is null)
        {
            Console.WriteLine("PrintServer_PrintPalletLabelsAsync - Client is null");
            return false;
        }

        try
        {
            // This awaits a return value from a single client, so the hub call stays open until
            // the terminal answers. A client-side exception or a dropped connection surfaces here
            // as an exception.
            var result = await apiHubClient.Terminal_PrintPalletLabelsAsync(documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Terminal_PrintLabelsAsync - Exception: " + ex.Message);
            // Every failure path returns false, so the caller cannot tell a missing connection
            // from a client error except through the console log.
            return false;
        }
    }

    public async Task<bool> PrintServer_PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies)
    {
        // Same routing as the pallet-label print: no mapped connection gives false at once.
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Terminal connection not found");
            return false;
        }

        // The proxy is typed as IApiHubClient, so the terminal method is called through the shared
        // client interface.
        IApiHubClient? apiHubClient = Clients.Client(connectionId);
        if (apiHubClient is null)
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Client is null");
            return false;
        }

        Console.WriteLine($"PrintServer_PrintDocumentAsync - Calling Terminal_PrintDocumentAsync in client");
        try
        {
            // The boolean comes from the terminal client; the hub adds only the connection lookup
            // and the exception handling.
            var result = await apiHubClient.Terminal_PrintDocumentAsync(documentId, printer, reportId, numCopies);
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Exception: " + ex.Message);
            return false;
        }
    }

    public async Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        // Offline prints follow the same lookup, keyed by terminal id, before any client call.
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintOfflinePalletLabelsAsync - Terminal connection not found");
            return false;
        }

        // A null proxy gives false before any print request is sent.
        var apiHubClient = Clients.Client(connectionId);
        if (apiHubClient is null)
        {
            Console.WriteLine("PrintServer_PrintOfflinePalletLabelsAsync - Client is null");
            return false;
        }

        try
        {
            // A null ssccCodes is forwarded as null; the client decides what that selects.
            var result = await apiHubClient.Terminal_PrintOfflinePalletLabelsAsync(offlineShippingId, printer, reportId, numCopies, ssccCodes);
            // The client's reply is logged before it is returned, so both true and false outcomes
            // show in the console.
            Console.WriteLine($"Terminal_PrintOfflinePalletLabelsAsync - result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Terminal_PrintOfflinePalletLabelsAsync - Exception: " + ex.Message);
            return false;
        }
    }

    public async Task<bool> PrintServer_PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies)
    {
        // An unknown terminal id returns false without contacting any client.
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Terminal connection not found");
            return false;
        }

        var apiHubClient = Clients.Client(connectionId);
        if (apiHubClient is null)
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Client is null");
            return false;
        }

        Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Calling Terminal_PrintDocumentAsync in client");
        try
        {
            // Awaits the terminal's own boolean answer; exceptions are caught below and reported
            // as false.
            var result = await apiHubClient.Terminal_PrintOfflineShipmentAsync(offlineShipmentId, printer, reportId, numCopies);
            Console.WriteLine($"PrintServer_PrintOfflineShipmentAsync - result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Exception: " + ex.Message);
            return false;
        }
    }

    #endregion


    #region TerminalScreen
    
    // Get
    public async Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Passes includes and the deleted flag straight to the service.
        List<TerminalScreen> result = await _terminalScreenService.GetAllAsync(includes, includeDeleted);
        return result;
    }
    #endregion


    #region TerminalState
    // FindById
    public async Task<TerminalState?> TerminalState_FindByIdAsync(Guid id, string[]? includes = null)
    {
        // Returns null when no state has that id.
        TerminalState? result = await _terminalStateService.FindByIdAsync(id, includes);
        return result;
    }

    // Get
    public async Task<List<TerminalState>> TerminalState_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        List<TerminalState> result = await _terminalStateService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    // Get
    public async Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // Supports incremental sync: only states changed after dateTime, with deleted ones when
        // requested.
        List<TerminalState> result = await _terminalStateService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    // Add
    public async Task<Guid> TerminalState_AddAsync(TerminalState terminalState)
    {
        // Unlike series, supplier and terminal writes, adding a terminal state sends no
        // notification, so other clients see it only when they query again.
        Guid result = await _terminalStateService.AddAsync(terminalState);
        return result;
    }

    // Update
    public async Task<Guid> TerminalState_UpdateAsync(TerminalState terminalState)
    {
        // Also silent: other connections are not told that the state changed.
        Guid result = await _terminalStateService.UpdateAsync(terminalState);
        return result;
    }
    #endregion


    #region TerminalTemplate

    // Get
    public async Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // includeDeleted defaults to false, as in the other GetAll calls.
        List<TerminalTemplate> result = await _terminalTemplateService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    // Get
    public async Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // The timestamp is forwarded unchanged for the service to compare.
        List<TerminalTemplate> result = await _terminalTemplateService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    // Get
    public async Task<PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = null,
        string[]? includes = null)
    {
        // Templates page by search text only; there is no filter argument, and the page bounds are
        // not checked here.
        PaginatedResult<TerminalTemplate> result = await _terminalTemplateService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return result;
    }

    // FindById
    public async Task<TerminalTemplate?> TerminalTemplate_FindByIdAsync(Guid id, string[]? includes = null)
    {
        // A missing id gives null.
        TerminalTemplate? result = await _terminalTemplateService.FindByIdAsync(id, includes);
        return result;
    }


    // GetFirst
    public async Task<TerminalTemplate?> TerminalTemplate_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Same conversion as the other GetFirst methods; a null list leaves the ordering to the
        // service.
        List<OrderCriterion<TerminalTemplate>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();

        TerminalTemplate? result = await _terminalTemplateService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    #endregion
}
