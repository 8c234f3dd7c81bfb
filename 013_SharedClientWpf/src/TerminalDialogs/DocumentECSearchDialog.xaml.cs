/*
 * Document search dialog, optionally narrowed to a customer; on the close request the chosen
 * document goes to Result before DialogResult is set, so callers read it after the dialog ends.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentECSearchDialog : TerminalDialog
{
    public Document? Result;

    public DocumentECSearchDialog(Customer? customer = default)
    {
        InitializeComponent();
        var viewModel = new DocumentECSearchViewModel(customer);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
