/*
 * Window for one terminal template. It builds a TerminalTemplateDetailVM for the given id, which
 * is null when none is passed, and binds to it after the XAML is built.
 */
using System;
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using Shared.DI.Infrastructure;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for TerminalTemplateDetailWindow.xaml
/// </summary>
public partial class TerminalTemplateDetailWindow : BackofficeWindow
{
    private readonly TerminalTemplateDetailVM _viewModel;

    public TerminalTemplateDetailWindow(Guid? terminalTemplateId = null)
    {
        InitializeComponent();
        // The view model is created directly with the id rather than resolved from the service
        // locator.
        _viewModel = new TerminalTemplateDetailVM(terminalTemplateId);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    /// <summary>
    /// Closes the window directly, without going through the view model.
    /// </summary>
    private void CancelClick(object sender, System.Windows.RoutedEventArgs e)
        => this.Close();
}
