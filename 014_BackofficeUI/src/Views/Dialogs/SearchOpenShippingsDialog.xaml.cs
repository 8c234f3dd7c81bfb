using Shared.Client.Interfaces;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Touch dialog of SearchOpenShippingsDialogViewModel, handed out by the dialog factory of the
/// service configuration; Result is the chosen shipment.
/// </summary>
public partial class SearchOpenShippingsDialog : TerminalDialog, ISearchOpenShippingsDialog
{
    public Document? Result { get; set; }

    public SearchOpenShippingsDialog(SearchOpenShippingsDialogViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
