/*
 * Implements the shared message dialog service with the terminal's own MessageDialog window rather
 * than the system message box. Show blocks in ShowDialog until the dialog closes, then returns the
 * result the dialog recorded.
 */
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Windows;

namespace Shared.Client.Wpf.Managers;
public class TerminalMessageDialogService : IMessageDialogService
{
    public MessageDialogResult Show(
        string messageBoxText,
        string caption = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None)
    {
        MessageDialog dialog = new(messageBoxText, caption, button, icon);
        dialog.ShowDialog();
        return dialog.Result;
    }
}
