/*
 * Binds the given view model and closes with the value its RequestClose event raises; the dialog
 * keeps no result of its own.
 */
using Shared.Client.Interfaces;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ReprintLabelsDialog : TerminalDialog, IReprintLabelsDialog
{
    public ReprintLabelsDialog(ReprintLabelsViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += hasResult => DialogResult = hasResult;
    }
}
