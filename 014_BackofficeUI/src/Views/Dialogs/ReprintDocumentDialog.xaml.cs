using Backoffice.UI.ViewModels;
using Shared.Client.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Touch dialog of ReprintDocumentViewModel, handed out by the dialog factory of the service
/// configuration.
/// </summary>
public partial class ReprintDocumentDialog : TerminalDialog, IReprintDocumentDialog
{
    public ReprintDocumentDialog(ReprintDocumentViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += dialogResult => DialogResult = dialogResult;
    }
}
