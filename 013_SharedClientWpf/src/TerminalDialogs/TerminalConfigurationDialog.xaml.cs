using System.Windows;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Terminal settings (grader, locations, printers, label reports, Freedot folder); saving is done
/// by the view model, closing by the dialog.
/// </summary>
public partial class TerminalConfigurationDialog : TerminalDialog
{
    public TerminalConfigurationDialog(TerminalConfigurationViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
