/*
 * Logs one PerfTrace result asynchronously.
 */
using Shared.Common.Diagnostics;

namespace Shared.Interfaces;

public interface IDiagnosticsService
{
    Task LogPerfTraceAsync(PerfTrace.PerfTraceResult perfTraceResult);
}
