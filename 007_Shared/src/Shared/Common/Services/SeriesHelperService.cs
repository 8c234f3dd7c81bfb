/*
 * Holds an ITerminalService received through its constructor and has no other members.
 */
using Shared.Interfaces;

namespace Shared.Common.Services;

public class SeriesHelperService
{
    private readonly ITerminalService _terminalService;

    public SeriesHelperService(ITerminalService terminalService)
    {
        _terminalService = terminalService;
    }
}
