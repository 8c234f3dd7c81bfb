using Shared.Common.Diagnostics;
using Shared.Interfaces;

namespace Server.Services;

/// <summary>
/// Writes the timing traces that clients send to the server log. The log keeps Warning and above
/// only, so traces are written at that level.
/// </summary>
public class DiagnosticsService : IDiagnosticsService
{
    private readonly ILogger<DiagnosticsService> _logger;

    public DiagnosticsService(ILogger<DiagnosticsService> logger)
    {
        _logger = logger;
    }

    public Task LogPerfTraceAsync(PerfTrace.PerfTraceResult perfTraceResult)
    {
        _logger.LogWarning("PerfTrace {PerfTrace}", perfTraceResult.ToString());
        return Task.CompletedTask;
    }
}
