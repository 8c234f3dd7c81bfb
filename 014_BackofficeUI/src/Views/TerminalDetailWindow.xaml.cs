/*
 * Terminal detail window that keeps its tab control on a visible tab. After loading, it waits for
 * the view model to initialize, then watches the Visibility of each TabItem through a
 * DependencyPropertyDescriptor. When the selected tab is hidden or nothing is selected, selection
 * moves to the first visible tab. Window_Closed removes those subscriptions, and RequestClose from
 * the view model closes the window.
 */
using System;
using System.ComponentModel;
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for TerminalDetailWindow.xaml
/// </summary>
public partial class TerminalDetailWindow : BackofficeWindow
{
    private readonly TerminalDetailVM _viewModel;

    public TerminalDetailWindow(Guid? terminalId = null)
    {
        InitializeComponent();
        _viewModel = new TerminalDetailVM(terminalId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        this.Loaded += Window_Loaded;
        this.Closed += Window_Closed;
        _viewModel.RequestClose += _viewModel_RequestClose;
    }

    private void _viewModel_RequestClose()
    {
        this.Close();
    }

    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // Initialization is awaited first, so the watch and the first selection check see the tab
        // state after loading.
        await _viewModel.EnsureInitializedAsync();
        // Subscribes to later changes, and the next call corrects the selection as it is right
        // now.
        WatchTabVisibilityChanges();
        OnTabVisibilityChanged();
    }

    private void WatchTabVisibilityChanges()
    {
        foreach (var item in tabControl.Items)
        {
            if (item is TabItem tabItem)
            {
                var descriptor = DependencyPropertyDescriptor
                    .FromProperty(UIElement.VisibilityProperty, typeof(TabItem));
                // Removing before adding keeps at most one subscription per tab if this runs more
                // than once.
                descriptor.RemoveValueChanged(tabItem, TabItem_VisibilityChanged);
                descriptor.AddValueChanged(tabItem, TabItem_VisibilityChanged);
            }
        }
    }

    private void TabItem_VisibilityChanged(object sender, EventArgs e)
    {
        OnTabVisibilityChanged();
    }

    private void Window_Closed(object sender, EventArgs e)
    {
        // The descriptor holds the handler, and through it this window, until RemoveValueChanged
        // is called for each tab.
        var descriptor = DependencyPropertyDescriptor
            .FromProperty(UIElement.VisibilityProperty, typeof(TabItem));
        foreach (var item in tabControl.Items)
        {
            if (item is TabItem tabItem)
                descriptor.RemoveValueChanged(tabItem, TabItem_VisibilityChanged);
        }
    }

    private void OnTabVisibilityChanged()
    {
        // Nothing selected: pick the first visible tab, if there is one.
        if (tabControl.SelectedItem == null)
        {
            SelectFirstVisibleTab();
            return;
        }

        // A selected item that is not a TabItem is left as it is.
        if (tabControl.SelectedItem is not TabItem selectedTab)
            return;

        // The current tab is still visible, so the user's selection is kept.
        if (selectedTab.Visibility == Visibility.Visible)
            return;

        SelectFirstVisibleTab();
    }

    /// <summary>
    /// Scans in item order and selects the first TabItem whose Visibility is Visible. For tabs A
    /// (Collapsed), B (Visible) and C (Visible) it picks B.
    /// </summary>
    private void SelectFirstVisibleTab()
    {
        foreach (var item in tabControl.Items)
        {
            if (item is TabItem tab && tab.Visibility == Visibility.Visible)
            {
                tabControl.SelectedItem = tab;
                return;
            }
        }

        // No tab is visible, so the selection is cleared. For example, if all three tabs are
        // Collapsed, SelectedIndex becomes -1.
        tabControl.SelectedIndex = -1;
    }
}
