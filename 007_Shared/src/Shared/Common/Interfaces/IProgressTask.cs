using Shared.Common.Common;

namespace Shared.Common.Interfaces;

/// <summary>
/// When SupportsCancellation is false, callers should not expect the token honoured.
/// </summary>
public interface IProgressTask
{
    bool SupportsCancellation { get; }  // Indicates if the task supports cancellation
    Task ExecuteAsync(IProgress<ProgressReport> progress, CancellationToken cancellationToken);
}
