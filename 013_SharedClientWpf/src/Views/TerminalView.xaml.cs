/*
 * Creates its own TerminalViewModel directly and relays the view model's RequestClose event as the
 * view's own RequestClose, with the view as sender. A button handler minimizes the hosting window.
 */
using Shared.Client.Wpf.ViewModels;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class TerminalView : UserControl
{
    public TerminalView()
    {
        InitializeComponent();

        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        var viewModel = new TerminalViewModel();
        DataContext = viewModel;
        // The weak event manager holds the view weakly, so this subscription alone does not keep
        // it alive.
        WeakEventManager<TerminalViewModel, EventArgs>.AddHandler(viewModel, nameof(TerminalViewModel.RequestClose), ViewModel_RequestClose);
    }

    private void ViewModel_RequestClose(object sender, EventArgs e)
    {
        RequestClose?.Invoke(this, e);
    }

    public event EventHandler RequestClose;

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        var window = Window.GetWindow(this);
        if (window != null)
        {
            // Has no effect when the control is not hosted in a window.
            SystemCommands.MinimizeWindow(window);
        }
    }
}
