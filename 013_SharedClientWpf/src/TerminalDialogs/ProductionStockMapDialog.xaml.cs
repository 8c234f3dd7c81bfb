/*
 * Shows a production stock map view model as a dialog: when it raises RequestClose, its flag
 * becomes DialogResult and its item becomes Result for the caller.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ProductionStockMapDialog : TerminalDialog
{
    public ProductionStockMapItem? Result { get; set; }

    public ProductionStockMapDialog(ProductionStockMapViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;

        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, ProductionStockMapItem? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
