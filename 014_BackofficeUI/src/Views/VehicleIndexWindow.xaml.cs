/*
 * Resolves a VehicleIndexVM from the service locator, hands it this window and binds it as the
 * data context.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class VehicleIndexWindow : BackofficeWindow
{
    public VehicleIndexWindow()
    {
        InitializeComponent();
        var viewModel = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<VehicleIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
