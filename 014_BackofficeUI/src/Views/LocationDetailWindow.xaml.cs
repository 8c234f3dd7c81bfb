/*
 * Shows location details and keeps the tab control from showing a hidden tab. After the window
 * loads, the Visibility of each TabItem is watched. On any change, if nothing is selected or the
 * selected tab is hidden, the first visible tab is selected, or none if no tab is visible. The
 * handlers are removed when the window closes, and the view model's RequestClose closes the
 * window.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

public partial class LocationDetailWindow : BackofficeWindow
{
    private readonly LocationDetailVM _viewModel;

    public LocationDetailWindow(Guid? id = null)
    {
        InitializeComponent();
        _viewModel = new LocationDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;

        Loaded += Window_Loaded;
        Closed += Window_Closed;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        WatchTabVisibilityChanges();
    }

    private void WatchTabVisibilityChanges()
    {
        foreach (var item in TabControl.Items)
        {
            if (item is TabItem tab)
            {
                var dpDescriptor = DependencyPropertyDescriptor.FromProperty(
                    UIElement.VisibilityProperty, typeof(TabItem));

                // A handler is added for each tab and removed when the window closes.
                dpDescriptor?.AddValueChanged(tab, TabItem_VisibilityChanged);
            }
        }
    }

    private void TabItem_VisibilityChanged(object? sender, EventArgs e)
    {
        OnTabVisibilityChanged();
    }

    private void Window_Closed(object? sender, EventArgs e)
    {
        // This is the same descriptor used in WatchTabVisibilityChanges, so RemoveValueChanged
        // matches each handler that was added there.
        var dpDescriptor = DependencyPropertyDescriptor.FromProperty(UIElement.VisibilityProperty, typeof(TabItem));
        foreach (var item in TabControl.Items)
        {
            if (item is TabItem tab)
                dpDescriptor.RemoveValueChanged(tab, TabItem_VisibilityChanged);
        }
    }

    private void OnTabVisibilityChanged()
    {
        if (TabControl.SelectedItem == null)
            SelectFirstVisibleTab();
        else
        {
            if (TabControl.SelectedItem is TabItem tab)
            {
                if (tab.Visibility == Visibility.Visible)
                    return;

                // Example: if the selected second tab is hidden while the first tab is visible,
                // the selection moves to the first tab.
                SelectFirstVisibleTab();
            }
        }
    }

    private void SelectFirstVisibleTab()
    {
        foreach (var item in TabControl.Items)
        {
            if (item is TabItem tab && tab.Visibility == Visibility.Visible)
            {
                TabControl.SelectedItem = tab;
                return;
            }
        }

        // When no tab is visible, an index of -1 leaves the tab control with no selection.
        TabControl.SelectedIndex = -1;
    }
}
