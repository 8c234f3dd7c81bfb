/*
 * Search dialog for a single supplier. The view model gets an optional filter, an include list and
 * a flag that decides whether a has-product-types filter is offered. When it raises RequestClose,
 * Result and the dialog outcome are set.
 */
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;
using Notification.Wpf;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for SupplierSearchWindow.xaml
/// </summary>
public partial class SupplierSearchWindow : BackofficeWindow
{
    /// <summary>
    /// Null until RequestClose fires.
    /// </summary>
    public Supplier Result;

    public SupplierSearchWindow(SupplierFilter filter = null, string[] includes = null,
        bool showHasProductTypesFilter = false)
    {
        var viewModel = new SupplierSearchVM(filter, includes, showHasProductTypesFilter);
        viewModel.Window = this;
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        // The view model is disposed asynchronously after the window closes, and the Closed event
        // does not wait for that to finish.
        Closed += async (_, _) => await viewModel.DisposeAsync();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Supplier result)
    {
        Result = result;
        // A false hasResult still closes the window, with ShowDialog returning false.
        DialogResult = hasResult;
    }
}
