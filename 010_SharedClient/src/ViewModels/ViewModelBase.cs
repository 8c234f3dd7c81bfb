/*
 * Gives view models a one-time asynchronous initialization and a one-time asynchronous disposal
 * that can safely overlap each other. A private lifecycle state moves from Active through
 * DisposalRequested and DisposingResources to Disposed. The _gate lock guards that state together
 * with the initialization task, the dispose task and the list of registered disposables.
 * EnsureInitializedAsync runs the subclass InitializeAsync on the UI thread, shares one task among
 * all callers and allows a retry after a failure. DisposeAsync waits for any running
 * initialization to end, then disposes the registered objects on the UI thread in reverse order
 * and reports their failures together.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System.Runtime.ExceptionServices;

namespace Shared.Client.ViewModels
{
    public abstract partial class ViewModelBase : ObservableObject, IAsyncInitializable, IAsyncDisposable
    {
        protected readonly IUIThreadHelper _uiThreadHelper;

        public bool IsInitialized
        {
            get => _isInitialized;
            private set => SetProperty(ref _isInitialized, value);
        }
        protected abstract Task InitializeAsync();

        private readonly object _gate = new();
        private readonly List<object> _disposeStack = [];

        /// <summary>
        /// Shared by every caller of EnsureInitializedAsync; it is reset to null only when
        /// initialization fails while the object is still Active.
        /// </summary>
        private Task? _initializationTask;
        /// <summary>
        /// Once set, every later DisposeAsync call returns this same task.
        /// </summary>
        private Task? _disposeTask;
        private LifecycleState _state = LifecycleState.Active;

        [ObservableProperty]
        public partial bool IsBusy { get; set; }
        private bool _isInitialized;

        protected ViewModelBase()
        {
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        }

        public Task EnsureInitializedAsync()
        {
            Task task;

            lock (_gate)
            {
                ThrowIfNotActive();
                // Initialization starts only on the first call, or on the first call after a
                // failed attempt; calls made during or after disposal throw
                // ObjectDisposedException.
                task = _initializationTask ??= InitializeOnceAsync();
            }

            return task;
        }

        private async Task InitializeOnceAsync()
        {
            try
            {
                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    // Disposal may be requested between scheduling and running on the UI thread,
                    // so the state is checked again here.
                    ThrowIfDisposed();
                    IsBusy = true;

                    await InitializeAsync();

                    // If disposal was requested while InitializeAsync was running, IsInitialized
                    // stays false.
                    if (IsActive)
                        IsInitialized = true;
                });
            }
            catch
            {
                lock (_gate)
                {
                    // Clearing the task lets a later call retry. Once disposal has started, the
                    // faulted task is kept, and DisposeOnceAsync ignores its exception.
                    if (_state == LifecycleState.Active)
                        _initializationTask = null;
                }

                throw;
            }
            finally
            {
                // The wrapper ignores failures, so this cleanup cannot replace the exception
                // rethrown above.
                await TryRunOnUIThreadAsync(() =>
                {
                    if (!IsDisposed)
                        IsBusy = false;
                });
            }
        }

        protected T RegisterDisposable<T>(T disposable)
        {
            if (disposable is not IDisposable and not IAsyncDisposable)
                throw new ArgumentException("The object must implement IDisposable or IAsyncDisposable.", nameof(disposable));

            lock (_gate)
            {
                // Registration is still allowed in DisposalRequested, so an initialization that is
                // still running can add resources that the coming disposal will release.
                if (_state is LifecycleState.DisposingResources or LifecycleState.Disposed)
                    throw new ObjectDisposedException(GetType().Name);

                _disposeStack.Add(disposable);
            }

            return disposable;
        }

        public ValueTask DisposeAsync()
        {
            Task? initializationTask;
            TaskCompletionSource<object?> completionSource;

            lock (_gate)
            {
                if (_disposeTask is not null)
                    return new ValueTask(_disposeTask);

                if (_state == LifecycleState.Disposed)
                    return ValueTask.CompletedTask;

                _state = LifecycleState.DisposalRequested;
                initializationTask = _initializationTask;
                // Continuations run asynchronously so that code awaiting disposal does not run
                // inline inside TrySetResult on the disposing thread.
                completionSource = new(TaskCreationOptions.RunContinuationsAsynchronously);
                _disposeTask = completionSource.Task;
            }

            // CompleteDisposeAsync moves every exception into completionSource, so the discarded
            // task never faults unobserved.
            _ = CompleteDisposeAsync(initializationTask, completionSource);

            return new ValueTask(completionSource.Task);
        }

        private async Task CompleteDisposeAsync(Task? initializationTask, TaskCompletionSource<object?> completionSource)
        {
            try
            {
                await DisposeOnceAsync(initializationTask);
                completionSource.TrySetResult(null);
            }
            catch (Exception ex)
            {
                completionSource.TrySetException(ex);
            }
        }

        private async Task DisposeOnceAsync(Task? initializationTask)
        {
            try
            {
                if (initializationTask is not null)
                {
                    try
                    {
                        // Any failure of initialization is ignored here; disposal only waits for
                        // it to end.
                        await initializationTask;
                    }
                    catch
                    {

                    }
                }

                lock (_gate)
                    _state = LifecycleState.DisposingResources;

                await _uiThreadHelper.RunOnUIThreadAsync(async () => await DisposeAsyncCore());
            }
            finally
            {
                // The state becomes Disposed even if DisposeAsyncCore throws, and that exception
                // still reaches completionSource.
                lock (_gate)
                    _state = LifecycleState.Disposed;

                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// An override that does not call this base method leaves the registered objects
        /// undisposed.
        /// </summary>
        protected virtual async ValueTask DisposeAsyncCore()
        {
            List<object> disposables;

            lock (_gate)
            {
                // A snapshot is taken and the list cleared under the lock, so that disposal code
                // runs outside the lock.
                disposables = new List<object>(_disposeStack);
                _disposeStack.Clear();
            }

            List<Exception>? exceptions = null;

            // Objects are disposed newest first: registering A, B and C disposes C, then B, then
            // A. A failure is recorded and the loop continues with the next object.
            for (var i = disposables.Count - 1; i >= 0; i--)
            {
                var disposable = disposables[i];

                try
                {
                    switch (disposable)
                    {
                        // An object implementing both interfaces matches this case first, so only
                        // DisposeAsync is called on it.
                        case IAsyncDisposable asyncDisposable:
                            await asyncDisposable.DisposeAsync();
                            break;

                        case IDisposable syncDisposable:
                            syncDisposable.Dispose();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    exceptions ??= [];
                    exceptions.Add(ex);
                }
            }

            ThrowIfAny(exceptions);
        }

        protected void ThrowIfDisposed()
        {
            lock (_gate)
                ThrowIfNotActive();
        }

        private void ThrowIfNotActive()
        {
            if (_state != LifecycleState.Active)
                throw new ObjectDisposedException(GetType().Name);
        }

        private bool IsActive
        {
            get
            {
                lock (_gate)
                    return _state == LifecycleState.Active;
            }
        }

        private bool IsDisposed
        {
            get
            {
                lock (_gate)
                    return _state == LifecycleState.Disposed;
            }
        }

        private async Task TryRunOnUIThreadAsync(Action action)
        {
            try
            {
                await _uiThreadHelper.RunOnUIThreadAsync(action);
            }
            catch
            {

            }
        }

        private static void ThrowIfAny(List<Exception>? exceptions)
        {
            if (exceptions is null || exceptions.Count == 0)
                return;

            // A single failure is rethrown with its original stack trace; Throw does not return,
            // so the aggregate below is reached only for two or more failures.
            if (exceptions.Count == 1)
                ExceptionDispatchInfo.Capture(exceptions[0]).Throw();

            throw new AggregateException(exceptions);
        }

        private enum LifecycleState
        {
            Active,
            DisposalRequested,
            DisposingResources,
            Disposed
        }
    }
}
