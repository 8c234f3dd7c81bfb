/*
 * Client for TerminalPrinter records that forwards a full listing and a per-terminal sync to the
 * TerminalPrinter_ methods on _apiClient.Hub.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalPrinterService : ITerminalPrinterService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalPrinterService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }
    
    public async Task<List<TerminalPrinter>> GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalPrinter_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers)
    {
        // Sends the terminal's id with the list of printer names in one call and returns the list
        // the hub gives back.
        return await _apiClient.Hub.TerminalPrinter_SyncAllAsync(terminalId, printers);
    }
}
