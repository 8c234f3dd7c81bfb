namespace Shared.Common.Disposables;

/// <summary>
/// Runs the given action when disposed, once; used to end a scope opened by a using statement.
/// </summary>
public sealed class DisposableAction : IDisposable
{
    private Action? _action;

    public DisposableAction(Action action)
    {
        _action = action;
    }

    public void Dispose()
    {
        Interlocked.Exchange(ref _action, null)?.Invoke();
    }
}
