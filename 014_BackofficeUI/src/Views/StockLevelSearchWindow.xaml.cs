/*
 * Search dialog that returns one StockLevel. Its view model gets the caller's filter, and
 * RequestClose hands back the chosen item and the dialog outcome.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for StockLevelSearchWindow.xaml
/// </summary>
public partial class StockLevelSearchWindow : BackofficeWindow
{
    /// <summary>
    /// Null until RequestClose fires.
    /// </summary>
    public StockLevel Result;

    public StockLevelSearchWindow(InventoryFilter filter)
    {
        InitializeComponent();
        // ActivatorUtilities fills the constructor's parameters from the service provider and uses
        // the filter argument for the parameter that matches its type.
        var viewModel = ActivatorUtilities.CreateInstance<StockLevelSearchVM>(ServiceLocator.ServiceProvider, filter);
        viewModel.Window = this;
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, StockLevel result)
    {
        Result = result;
        // Closes the modal window, and ShowDialog returns hasResult.
        DialogResult = hasResult;
    }
}
