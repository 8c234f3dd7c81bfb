/*
 * Hosts a VehicleDetailVM built from an optional vehicle, gives the view model a reference back to
 * this window, and binds it as the data context; cancelling just closes the window.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class VehicleDetailWindow : BackofficeWindow
{
    private readonly VehicleDetailVM _viewModel;

    public VehicleDetailWindow(Vehicle vehicle = null)
    {
        InitializeComponent();
        // When no vehicle is supplied, null is passed straight to the view model.
        _viewModel = new VehicleDetailVM(vehicle);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    private void CancelClick(object sender, System.Windows.RoutedEventArgs e)
    {
        Close();
    }
}
