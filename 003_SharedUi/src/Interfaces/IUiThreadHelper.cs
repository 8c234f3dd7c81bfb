#nullable enable

using System;
using System.Threading.Tasks;

namespace Shared.Ui.Interfaces;

/// <summary>
/// Defines the contract for routing work onto the active application's UI thread.
/// </summary>
public interface IUIThreadHelper
{
    /// <summary>
    /// Executes the supplied <paramref name="action"/> from the UI thread.
    /// </summary>
    /// <param name="action">Delegate that represents the work to execute.</param>
    /// <seealso cref="RunOnUIThreadAsync(System.Action)"/>
    void RunOnUIThread(Action action);

    /// <summary>
    /// Executes the supplied <paramref name="action"/> on the UI thread and returns an awaitable task.
    /// </summary>
    /// <param name="action">Delegate that represents the work to execute.</param>
    /// <returns>
    /// A <see cref="Task"/> that completes once the delegate finished executing.
    /// Exceptions thrown by the delegate are rethrown when awaited.
    /// </returns>
    /// <remarks>
    /// Prefer this overload when the call site needs to observe exceptions or chain subsequent work.
    /// </remarks>
    Task RunOnUIThreadAsync(Action action);

    /// <summary>
    /// Executes the supplied <paramref name="asyncAction"/> on the UI thread and returns an awaitable task.
    /// </summary>
    /// <param name="asyncAction">Delegate that creates the work to execute.</param>
    /// <returns>
    /// A <see cref="Task"/> that completes once the delegate task has finished executing.
    /// Exceptions thrown by the delegate are rethrown when awaited.
    /// </returns>
    /// <remarks>
    /// Prefer this overload when thread affinity matters.
    /// </remarks>
    Task RunOnUIThreadAsync(Func<Task> asyncAction);
}
