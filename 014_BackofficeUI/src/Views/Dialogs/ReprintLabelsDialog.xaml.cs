using Shared.Client.Wpf.ViewModels;
using Shared.Client.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Touch dialog of ReprintLabelsViewModel, handed out by the dialog factory of the service
/// configuration.
/// </summary>
public partial class ReprintLabelsDialog : TerminalDialog, IReprintLabelsDialog
{
    public ReprintLabelsDialog(ReprintLabelsViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += dialogResult => DialogResult = dialogResult;
    }
}
