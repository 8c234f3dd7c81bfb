/*
 * Shows the handling-unit-type detail view model built from an optional id. Cancel simply closes
 * the window, and the Closing handler does nothing.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class HandlingUnitTypeDetailWindow : BackofficeWindow
{
    private readonly HandlingUnitTypeDetailVM _viewModel;

    public HandlingUnitTypeDetailWindow(Guid? handlingUnitId = null)
    {
        InitializeComponent();
        // The view model gets a reference to this window before it becomes the DataContext.
        _viewModel = new HandlingUnitTypeDetailVM(handlingUnitId);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
    }

    private void CancelClick(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
