// Stand-in for ThrottleDebounce, which no registry here serves: debouncing on a timer.
namespace ThrottleDebounce;

public static class Debouncer
{
    /// <summary>
    /// Each call restarts the wait; the function runs at the start of a burst when leading is set
    /// and once more after the wait has passed with no further call when trailing is set.
    /// </summary>
    public static RateLimitedFunc<TResult> Debounce<TResult>(Func<TResult> func, TimeSpan wait, bool leading = false, bool trailing = true) =>
        new(func, wait, leading, trailing);
}

public sealed class RateLimitedFunc<TResult>
{
    private readonly Func<TResult> _func;
    private readonly TimeSpan _wait;
    private readonly bool _leading;
    private readonly bool _trailing;
    private readonly Timer _timer;
    private readonly object _lock = new();
    private bool _waiting;
    private bool _pending;
    private TResult? _lastResult;

    internal RateLimitedFunc(Func<TResult> func, TimeSpan wait, bool leading, bool trailing)
    {
        _func = func;
        _wait = wait;
        _leading = leading;
        _trailing = trailing;
        _timer = new Timer(_ => OnWaitElapsed());
    }

    /// <summary>
    /// Returns the result of the latest run so far (default when the function has not run yet);
    /// a run this call schedules for later is not waited for.
    /// </summary>
    public TResult? Invoke()
    {
        bool runNow;
        lock (_lock)
        {
            runNow = _leading && !_waiting;
            if (!runNow && _trailing)
                _pending = true;
            _waiting = true;
            _timer.Change(_wait, Timeout.InfiniteTimeSpan);
        }
        if (runNow)
            Run();
        lock (_lock)
            return _lastResult;
    }

    private void OnWaitElapsed()
    {
        bool run;
        lock (_lock)
        {
            _waiting = false;
            run = _pending;
            _pending = false;
        }
        if (run)
            Run();
    }

    private void Run()
    {
        var result = _func();
        lock (_lock)
            _lastResult = result;
    }
}
