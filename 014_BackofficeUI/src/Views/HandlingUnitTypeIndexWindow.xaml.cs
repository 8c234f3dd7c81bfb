/*
 * Binds the index window to a HandlingUnitTypeIndexVM resolved from the service locator, and gives
 * that view model a reference back to this window.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class HandlingUnitTypeIndexWindow : BackofficeWindow
{
    public HandlingUnitTypeIndexWindow()
    {
        InitializeComponent();
        var viewModel = ServiceLocator.GetRequiredService<HandlingUnitTypeIndexVM>();
        viewModel.Window = this;

        DataContext = viewModel;
    }
}
