using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

public partial class VehicleSearchWindow : BackofficeWindow
{
    public Vehicle Result;

    public VehicleSearchWindow()
    {
        // Created outside the container, which would otherwise keep every disposable view model
        // until the application exits; the window disposes it when it closes.
        var viewModel = ActivatorUtilities.CreateInstance<VehicleSearchVM>(ServiceLocator.ServiceProvider);
        viewModel.Window = this;
        DataContext = viewModel;
        // Attach the handler first so a close request raised during setup is not missed.
        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Vehicle result)
    {
        // Result is assigned first, since setting DialogResult closes a modal window and returns
        // control to the caller.
        Result = result;
        DialogResult = hasResult;
    }
}
