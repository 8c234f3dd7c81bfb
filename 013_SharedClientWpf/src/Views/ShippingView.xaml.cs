/*
 * Ties a ShippingViewModel's lifetime to the window that hosts this control. On Loaded the view
 * finds its window and subscribes to its Closed event. It starts initialization right away if the
 * window is already loaded, or otherwise waits for the window's Loaded. Closing the window
 * detaches both handlers and disposes the view model, and each of initialization and disposal runs
 * at most once per view instance.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class ShippingView : UserControl
{
    private readonly ShippingViewModel _viewModel;
    private bool _disposeStarted;
    private Task? _initializeTask;
    private Window? _ownerWindow;
    public ShippingView()
    {
        InitializeComponent();

        if (DesignerProperties.GetIsInDesignMode(this))
        {
            return;
        }

        _viewModel = ServiceLocator.GetRequiredService<ShippingViewModel>();
        DataContext = _viewModel;

        Loaded += ShippingView_Loaded;
    }

    private void ShippingView_Loaded(object sender, RoutedEventArgs e)
    {
        var window = Window.GetWindow(this);
        if (window is null)
        {
            return;
        }

        // Loaded fires again when the control is re-added to the same window, and this check keeps
        // handlers from being attached twice.
        if (ReferenceEquals(_ownerWindow, window))
        {
            return;
        }

        // Moving to a different window drops the subscriptions on the old one.
        if (_ownerWindow is not null)
        {
            _ownerWindow.Loaded -= OwnerWindow_Loaded;
            _ownerWindow.Closed -= OwnerWindow_Closed;
        }

        _ownerWindow = window;
        window.Closed += OwnerWindow_Closed;

        if (window.IsLoaded)
        {
            // The task is discarded here because it is kept in _initializeTask, so later callers
            // can await the same run.
            _ = InitializeViewModelOnceAsync();
        }
        else
        {
            window.Loaded += OwnerWindow_Loaded;
        }
    }

    private async void OwnerWindow_Loaded(object sender, RoutedEventArgs e)
    {
        if (_ownerWindow is not null)
        {
            _ownerWindow.Loaded -= OwnerWindow_Loaded;
        }

        await InitializeViewModelOnceAsync();
    }

    private async void OwnerWindow_Closed(object? sender, EventArgs e)
    {
        if (_ownerWindow is not null)
        {
            _ownerWindow.Loaded -= OwnerWindow_Loaded;
            _ownerWindow.Closed -= OwnerWindow_Closed;
            _ownerWindow = null;
        }

        await DisposeViewModelOnceAsync();
    }

    private Task InitializeViewModelOnceAsync()
    {
        // Because the task is cached, a second window or a reopened view reuses the first run
        // instead of initializing again.
        if (_initializeTask is not null)
        {
            return _initializeTask;
        }

        _initializeTask = InitializeViewModelCoreAsync();
        return _initializeTask;
    }

    private async Task InitializeViewModelCoreAsync()
    {
        if (_viewModel is IAsyncInitializable asyncInit)
        {
            await asyncInit.EnsureInitializedAsync();
        }
    }

    private async Task DisposeViewModelOnceAsync()
    {
        if (_disposeStarted)
        {
            return;
        }

        _disposeStarted = true;

        if (_viewModel is IAsyncDisposable asyncDisposable)
        {
            await asyncDisposable.DisposeAsync();
        }
    }
}
