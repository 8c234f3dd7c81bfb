using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Shared.Ui.Interfaces;

namespace Shared.Wpf.Helper;

/// <summary>
/// Runs work on the dispatcher of the WPF application; work already on that thread runs at once.
/// </summary>
public class WpfUIThreadHelper : IUIThreadHelper
{
    private static Dispatcher Dispatcher => Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;

    public void RunOnUIThread(Action action)
    {
        if (Dispatcher.CheckAccess())
            action();
        else
            Dispatcher.Invoke(action);
    }

    public Task RunOnUIThreadAsync(Action action)
    {
        if (Dispatcher.CheckAccess())
        {
            // Exceptions go into the task, so they are rethrown where it is awaited.
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        return Dispatcher.InvokeAsync(action).Task;
    }

    public Task RunOnUIThreadAsync(Func<Task> asyncAction)
    {
        if (Dispatcher.CheckAccess())
        {
            try
            {
                return asyncAction();
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        return Dispatcher.InvokeAsync(asyncAction).Task.Unwrap();
    }
}
