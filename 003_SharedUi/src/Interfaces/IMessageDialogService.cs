using System.Text.RegularExpressions;
using Shared.Ui.Enums;

namespace Shared.Ui.Interfaces;

/// <summary>
/// Implementers supply only Show; ShowError is a default interface method, so every implementation
/// gets the same prefix-stripping error display.
/// </summary>
public interface IMessageDialogService
{
    MessageDialogResult Show(
        string messageBoxText,
        string caption = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None);

    /// <summary>
    /// Show an error message dialog.
    /// </summary>
    public void ShowError(
        string messageBoxText,
        string caption = "")
    {
        // May be a server request error, deal with it here.
        // Remove: "An unexpected error occurred invoking 'SendChangesAsync' on the server. Exception: ..."
        messageBoxText = Regex.Replace(	messageBoxText, "An unexpected error occurred invoking .*? on the server. .*?Exception:", string.Empty);
        // The regex is lazy and non-anchored, so every matching server prefix in the text is
        // removed, not just the first; text without one passes through unchanged.
        Show(messageBoxText, caption, MessageDialogButton.OK, MessageDialogIcon.Error);
    }
}
