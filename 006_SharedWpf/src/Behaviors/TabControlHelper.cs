/*
 * Keeps a TabControl's selection on a visible tab. While AutoSelectFirstVisible is set, each load
 * of the control attaches IsVisibleChanged handlers to every generated TabItem container. When a
 * tab's visibility changes and the selected tab is missing or not Visible, the first visible tab
 * is selected, or nothing if there is none. Containers may be generated after Loaded, so a
 * StatusChanged handler on the ItemContainerGenerator hooks them again once generation finishes.
 * That handler lives in a private attached property, so Unloaded can detach it and unhook the
 * containers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Shared.Wpf.Behaviors;

public static class TabControlHelper
{
    public static readonly DependencyProperty AutoSelectFirstVisibleProperty =
        DependencyProperty.RegisterAttached(
            "AutoSelectFirstVisible",
            typeof(bool),
            typeof(TabControlHelper),
            new PropertyMetadata(false, OnEnableChanged));

    /// <summary>
    /// Holds the per-control generator handler; the stored delegate instance is what makes exact
    /// removal on Unloaded possible.
    /// </summary>
    private static readonly DependencyProperty StatusChangedHandlerProperty =
        DependencyProperty.RegisterAttached(
            "StatusChangedHandler",
            typeof(EventHandler),
            typeof(TabControlHelper),
            new PropertyMetadata(null));

    public static bool GetAutoSelectFirstVisible(DependencyObject obj)
        => (bool)obj.GetValue(AutoSelectFirstVisibleProperty);

    public static void SetAutoSelectFirstVisible(DependencyObject obj, bool value)
        => obj.SetValue(AutoSelectFirstVisibleProperty, value);

    /// <summary>
    /// Loaded and Unloaded can fire repeatedly as the control leaves and re-enters the tree, so
    /// hooks are rebuilt on every load and torn down on every unload.
    /// </summary>
    private static void OnEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TabControl tabControl)
            return;

        if ((bool)e.NewValue)
        {
            tabControl.Loaded += TabControl_Loaded;
            tabControl.Unloaded += TabControl_Unloaded;
        }
        else
        {
            tabControl.Loaded -= TabControl_Loaded;
            tabControl.Unloaded -= TabControl_Unloaded;
        }
    }

    private static void TabControl_Loaded(object sender, RoutedEventArgs e)
    {
        var tabControl = (TabControl)sender;

        // 1) subscribe to future container-generation events
        HookGenerator(tabControl);

        // 2) also hook whatever already exists
        HookContainers(tabControl);
    }

    private static void TabControl_Unloaded(object sender, RoutedEventArgs e)
    {
        var tabControl = (TabControl)sender;

        if (tabControl.GetValue(StatusChangedHandlerProperty) is EventHandler handler)
        {
            tabControl.ItemContainerGenerator.StatusChanged -= handler;
            tabControl.ClearValue(StatusChangedHandlerProperty);
        }
        UnhookContainers(tabControl);
    }

    private static void HookGenerator(TabControl tabControl)
    {
        // A closure is used because StatusChanged does not pass the TabControl, only the
        // generator.
        EventHandler handler = (s, ev) =>
        {
            // StatusChanged also fires for other generator states; only a finished generation has
            // containers to hook.
            if (tabControl.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
                HookContainers(tabControl);
        };

        tabControl.SetValue(StatusChangedHandlerProperty, handler);
        tabControl.ItemContainerGenerator.StatusChanged += handler;
    }

    private static void HookContainers(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem)
            {
                // Removing before adding keeps each TabItem at a single subscription, even though
                // this runs on Loaded and after every generation pass.
                tabItem.IsVisibleChanged -= Tab_IsVisibleChanged;
                tabItem.IsVisibleChanged += Tab_IsVisibleChanged;
            }
        }
    }

    private static void UnhookContainers(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem)
            {
                tabItem.IsVisibleChanged -= Tab_IsVisibleChanged;
            }
        }
    }

    private static void Tab_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (sender is not TabItem tab) return;
        // Resolves the owning TabControl from the container, so one static handler serves every
        // control.
        if (ItemsControl.ItemsControlFromItemContainer(tab) is not TabControl tabControl) return;

        // SelectedItem is a TabItem only when tabs are declared directly, so its container is
        // looked up to cover data-bound items as well.
        var selected = tabControl.SelectedItem == null
            ? null
            : tabControl.ItemContainerGenerator.ContainerFromItem(tabControl.SelectedItem) as TabItem;
        // Example: with tabs A (selected), B and C, collapsing A selects B; if all three are
        // collapsed, SelectedIndex becomes -1.
        if (selected == null || selected.Visibility != Visibility.Visible)
            SelectFirstVisible(tabControl);
    }

    /// <summary>
    /// Scans items in order; items without a generated container are skipped, because their
    /// visibility cannot be read.
    /// </summary>
    private static void SelectFirstVisible(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem &&
                tabItem.Visibility == Visibility.Visible)
            {
                tabControl.SelectedItem = item;
                return;
            }
        }

        tabControl.SelectedIndex = -1;
    }
}
