using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ProductSearchDialog : TerminalDialog
{
    public Product? Result;

    public ProductSearchDialog(ProductFilter? filter = null, bool showOrderedColumn = false)
    {
        InitializeComponent();
        var viewModel = new ProductSearchViewModel(filter, showOrderedColumn);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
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
