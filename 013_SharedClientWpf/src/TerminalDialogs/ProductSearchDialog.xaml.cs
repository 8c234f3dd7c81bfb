using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ProductSearchDialog : TerminalDialog
{
    public Product? Result;

    /// <summary>
    /// showHasStockFilter shows the "only in stock" checkbox (checked at start); a stockLocation
    /// adds a column with each product's current stock there.
    /// </summary>
    public ProductSearchDialog(ProductFilter? filter = null, bool showOrderedColumn = false, bool showHasStockFilter = false, Location? stockLocation = null)
    {
        InitializeComponent();
        if (stockLocation != null)
        {
            StockColumn.Header = $"Stock Arm. ({stockLocation.Code})";
            StockColumn.Visibility = Visibility.Visible;
        }
        var viewModel = new ProductSearchViewModel(filter, showOrderedColumn, showHasStockFilter, stockLocation);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();
    }

    /// <summary>
    /// Result is stored first, since assigning DialogResult closes the dialog.
    /// </summary>
    private void ViewModel_RequestClose(bool hasResult, Product? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
