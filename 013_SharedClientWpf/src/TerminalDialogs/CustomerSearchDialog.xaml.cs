/*
 * Customer search dialog built from the optional filter, includes and two visibility flags; when
 * the view model asks to close, the picked customer goes to Result and DialogResult is set for the
 * caller.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class CustomerSearchDialog : TerminalDialog
{
    public Customer? Result;

    public CustomerSearchDialog(CustomerFilter? filter = null, string[]? includes = null, bool showHasPendingOrdersFilter = false, bool searchBarCodeAreaVisible = false)
    {
        var viewModel = new CustomerSearchViewModel(filter, includes, showHasPendingOrdersFilter, searchBarCodeAreaVisible);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;

        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Customer? result)
    {
        // Result is filled first so it already holds the pick when assigning DialogResult ends a
        // modal dialog.
        Result = result;
        DialogResult = hasResult;
    }
}
