/*
 * Shows a message with a chosen button set and icon through a view model; when the view model
 * requests close, its result is kept in Result and DialogResult is set.
 */
using Shared.Client.ViewModels;
using Shared.Ui.Enums;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class MessageDialog : TerminalDialog
{
    public MessageDialogResult Result { get; private set; }

    public MessageDialog()
    {
        InitializeComponent();
    }

    public MessageDialog(
        string message,
        string title = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None)
    {
        var viewModel = new MessageDialogViewModel(message, title, button, icon);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(MessageDialogResult result)
    {
        Result = result;
        // Always true here, so callers read the chosen button from Result, not from DialogResult.
        DialogResult = true;
    }
}
