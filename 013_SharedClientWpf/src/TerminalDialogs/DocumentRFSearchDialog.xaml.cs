/*
 * Document search dialog, optionally narrowed to a supplier; the close request stores the chosen
 * document in Result, then sets DialogResult so the caller reads it afterwards.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentRFSearchDialog : TerminalDialog
{
    public Document? Result;

    public DocumentRFSearchDialog(Supplier? supplier = default)
    {
        InitializeComponent();
        var viewModel = new DocumentRFSearchViewModel(supplier);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
