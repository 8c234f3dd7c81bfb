/*
 * Shows the product search view model as a dialog, seeded with an optional filter, stock location
 * and default product type. The picked product is handed back through Result.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;
using System;
using System.Windows;

namespace Shared.Client.Wpf.BackofficeWindows;
public partial class ProductSearchWindow : BackofficeWindow
{
    public Product? Result;
    public ProductSearchWindow(ProductFilter? filter = null, Location? stockLocation = null, Guid? defaultProductTypeId = null)
    {
        ProductSearchVM viewModel = new(filter, stockLocation, defaultProductTypeId);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        // The window creates and owns the view model, so it disposes it once the window closes,
        // whether through RequestClose or any other close.
        Closed += (_, _) => viewModel.Dispose();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Product? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
