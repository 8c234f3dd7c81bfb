namespace Server.Client.Services;

/// <summary>
/// State the layout shares with the pages: the busy overlay, the hub connection state and the text
/// that the global key listener reads outside input fields (barcode scans and pastes).
/// </summary>
public class LayoutService
{
    private int _busyCount;
    private bool _isConnected;

    /// <summary>Raised when IsBusy changes, so the layout shows or hides the busy overlay.</summary>
    public event Action? OnStateChanged;

    /// <summary>Raised with each scanned or pasted text that no input field took.</summary>
    public event Action<string>? OnTextInputAction;

    /// <summary>Raised when the connection comes back after being lost (or is made the first time).</summary>
    public event Func<Task>? Connected;

    public bool IsBusy => _busyCount > 0;

    public bool IsConnected
    {
        get => _isConnected;
        set
        {
            var reconnected = value && !_isConnected;
            _isConnected = value;

            if (reconnected && Connected != null)
            {
                foreach (var handler in Connected.GetInvocationList().Cast<Func<Task>>())
                {
                    _ = handler();
                }
            }
        }
    }

    /// <summary>
    /// Shows the busy overlay until the returned handle is disposed. Calls may nest: the overlay
    /// stays until the last handle is disposed.
    /// </summary>
    public IDisposable BeginBusy()
    {
        if (Interlocked.Increment(ref _busyCount) == 1)
        {
            OnStateChanged?.Invoke();
        }

        return new BusyScope(this);
    }

    public void BroadcastTextInput(string text)
    {
        OnTextInputAction?.Invoke(text);
    }

    private void EndBusy()
    {
        if (Interlocked.Decrement(ref _busyCount) == 0)
        {
            OnStateChanged?.Invoke();
        }
    }

    private sealed class BusyScope(LayoutService layoutService) : IDisposable
    {
        private int _disposed;

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _disposed, 1) == 0)
            {
                layoutService.EndBusy();
            }
        }
    }
}
