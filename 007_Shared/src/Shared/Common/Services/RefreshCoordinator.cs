/*
 * Runs a supplied refresh delegate behind a one-slot semaphore and calls the busy callback with
 * true before it and false after it. RequestRefresh starts a detached refresh unless a suppression
 * scope is open; in that case it sets a pending flag, and that flag is replayed once the last
 * scope closes. Each RequestRefreshAsync cancels the previous request's token before it queues. An
 * AsyncLocal depth counter lets nested RunExclusiveAsync calls on the same async flow skip the
 * gate rather than wait on themselves. Debounced requests restart a delay each time and refresh
 * only when a delay finishes uncancelled.
 */
using Microsoft.Extensions.Logging;

namespace Shared.Common.Services;

/// <summary>
/// Coordinates async refresh operations to prevent race conditions and thread pool starvation.
/// Ensures only one refresh runs at a time and cancels in-flight refreshes when a new one is requested.
/// </summary>
public sealed class RefreshCoordinator : IDisposable
{
    private readonly ILogger? _logger;
    private readonly string _name;
    private readonly SemaphoreSlim _gate = new(1, 1);
    /// <summary>
    /// Depth of RunExclusiveAsync nesting for the current async flow. It is AsyncLocal, so each
    /// flow sees its own value, and a call that finds it above zero runs without taking the gate.
    /// </summary>
    private readonly AsyncLocal<int> _exclusiveDepth = new();
    private readonly Func<CancellationToken, Task> _refreshCore;
    private readonly Func<bool, Task> _setBusyAsync;

    private int _suppressCount;
    /// <summary>
    /// Set to 1 when a refresh is requested while suppressed. Interlocked.Exchange reads and clears
    /// it in one step, so the request is replayed once.
    /// </summary>
    private int _refreshPending;
    private CancellationTokenSource? _refreshCts;
    private CancellationTokenSource? _debounceCts;
    private readonly TimeSpan? _debounceDelay;

    public RefreshCoordinator(Func<CancellationToken, Task> refreshCore, Func<bool, Task>? setBusyAsync = null, ILogger? logger = null, string? name = null, TimeSpan? debounceDelay = null)
    {
        _refreshCore = refreshCore ?? throw new ArgumentNullException(nameof(refreshCore));
        _setBusyAsync = setBusyAsync ?? (_ => Task.CompletedTask);
        _logger = logger;
        _name = name ?? nameof(RefreshCoordinator);
        _debounceDelay = debounceDelay;
    }

    public IDisposable SuppressRefresh()
    {
        Interlocked.Increment(ref _suppressCount);
        return new DisposableAction(() =>
        {
            // Only the dispose that brings the count back to zero replays the request. Example:
            // two nested scopes, with a refresh requested inside; the first dispose leaves the
            // count at 1, and the second dispose fires a single RequestRefresh.
            if (Interlocked.Decrement(ref _suppressCount) == 0)
            {
                if (Interlocked.Exchange(ref _refreshPending, 0) == 1)
                    RequestRefresh();
            }
        });
    }

    public void RequestRefresh()
    {
        if (Volatile.Read(in _suppressCount) > 0)
        {
            Interlocked.Exchange(ref _refreshPending, 1);
            return;
        }
        _ = RequestDetachedRefreshAsync();
    }

    private async Task RequestDetachedRefreshAsync()
    {
        // A fire-and-forget refresh must queue on the gate rather than inherit the caller's depth.
        _exclusiveDepth.Value = 0;
        await RequestRefreshAsync();
    }

    public void RequestRefreshDebounced()
    {
        if (_debounceDelay == null)
        {
            RequestRefresh();
            return;
        }

        if (Volatile.Read(in _suppressCount) > 0)
        {
            Interlocked.Exchange(ref _refreshPending, 1);
            return;
        }

        var newDebounceCts = new CancellationTokenSource();
        // Swapping in a new source and cancelling the old one restarts the wait. Three calls
        // within one delay window let only the last delay complete, which gives one refresh.
        var previousDebounce = Interlocked.Exchange(ref _debounceCts, newDebounceCts);
        previousDebounce?.Cancel();
        previousDebounce?.Dispose();

        _ = DebouncedAsync(newDebounceCts, _debounceDelay!.Value);
    }

    private async Task DebouncedAsync(CancellationTokenSource cts, TimeSpan delay)
    {
        try
        {
            await Task.Delay(delay, cts.Token);
            if (!cts.IsCancellationRequested)
                RequestRefresh();
        }
        catch (OperationCanceledException)
        {
            // Expected when new request arrives  
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Unhandled exception in {Name} debounce", _name);
        }
    }

    public async Task RequestRefreshAsync()
    {
        var newCts = new CancellationTokenSource();
        // Cancelling the older token stops an older request still waiting at the gate, and reaches
        // one already running if its delegate observes the token. That OperationCanceledException
        // is swallowed below, so the newest request wins.
        var previousCts = Interlocked.Exchange(ref _refreshCts, newCts);
        previousCts?.Cancel();
        previousCts?.Dispose();

        try
        {
            await RunExclusiveAsync(_refreshCore, newCts.Token);
        }
        catch (OperationCanceledException)
        {
            // Expected when a newer refresh call interrupts this one
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Unhandled exception in {Name} refresh", _name);
        }
    }

    public async Task RunExclusiveAsync(Func<CancellationToken, Task> action, CancellationToken ct)
    {
        if (action == null)
            throw new ArgumentNullException(nameof(action));

        // Reentrant check
        if (_exclusiveDepth.Value > 0)
        {
            _exclusiveDepth.Value++;
            try { await action(ct); }
            finally { _exclusiveDepth.Value--; }
            return;
        }

        // The wait observes ct, so a cancelled request leaves before it holds the gate and owes no
        // Release.
        await _gate.WaitAsync(ct);
        _exclusiveDepth.Value = 1;

        try
        {
            await _setBusyAsync(true);
            await action(ct);
        }
        finally
        {
            // The nested finally resets the depth and releases the gate even if the busy(false)
            // callback throws; without it, later calls would wait forever.
            try
            {
                await _setBusyAsync(false);
            }
            finally
            {
                _exclusiveDepth.Value = 0;
                _gate.Release();
            }
        }
    }

    public async Task RunExclusiveSuppressingRefreshAsync(Func<CancellationToken, Task> action, CancellationToken ct)
    {
        // The scope spans the whole action, so refresh requests made during it fold into one
        // refresh. That refresh starts after the scope ends, once the gate is free.
        using var _ = SuppressRefresh();
        await RunExclusiveAsync(action, ct);
    }

    public void Dispose()
    {
        _refreshCts?.Cancel();
        _refreshCts?.Dispose();
        _debounceCts?.Cancel();
        _debounceCts?.Dispose();
        _gate.Dispose();
    }

    private sealed class DisposableAction : IDisposable
    {
        private Action? _onDispose;
        public DisposableAction(Action onDispose) => _onDispose = onDispose;
        /// <summary>
        /// Exchanging in null makes the action run at most once, so disposing twice does not
        /// decrement the suppression count twice.
        /// </summary>
        public void Dispose() => Interlocked.Exchange(ref _onDispose, null)?.Invoke();
    }
}
