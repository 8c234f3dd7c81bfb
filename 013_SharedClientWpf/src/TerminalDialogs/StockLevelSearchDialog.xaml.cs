/*
 * Builds a StockLevelSearchViewModel from the optional filter. When it raises RequestClose, the
 * chosen stock level is copied into Result before DialogResult closes the dialog.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class StockLevelSearchDialog : TerminalDialog
{
    public StockLevel? Result;

    public StockLevelSearchDialog(InventoryFilter? filter = null)
    {
        InitializeComponent();
        var viewModel = new StockLevelSearchViewModel(filter);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, StockLevel? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
