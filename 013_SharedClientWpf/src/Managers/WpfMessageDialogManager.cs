/*
 * Implements the shared message dialog service on top of the standard WPF MessageBox. Show
 * translates the platform-neutral button and icon enums to their WPF counterparts, shows the modal
 * box, and translates the pressed button back. The three converters are plain switches with no
 * shared state, and each one throws ArgumentOutOfRangeException for any value it has no case for.
 */
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using ShownMessageBox = System.Windows.MessageBox;

namespace Shared.Client.Wpf.Managers;

public class WpfMessageDialogManager : IMessageDialogService
{
    public MessageDialogResult Show(
        string messageBoxText,
        string caption = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None)
    {
        // Both conversions run before the box is shown, so an unsupported button or icon throws
        // without displaying anything.
        var msgButton = ConvertToMessageBoxButton(button);
        var msgIcon = ConvertToMessageBoxImage(icon);
        var result = ShownMessageBox.Show(messageBoxText, caption, msgButton, msgIcon);
        return ConvertToMessageDialogResult(result);
    }

    /// <summary>
    /// Maps the five WPF results one to one onto the dialog results of the same name.
    /// </summary>
    private MessageDialogResult ConvertToMessageDialogResult(System.Windows.MessageBoxResult result)
    {
        switch (result)
        {
            case System.Windows.MessageBoxResult.None:
                return MessageDialogResult.None;
            case System.Windows.MessageBoxResult.OK:
                return MessageDialogResult.OK;
            case System.Windows.MessageBoxResult.Cancel:
                return MessageDialogResult.Cancel;
            case System.Windows.MessageBoxResult.Yes:
                return MessageDialogResult.Yes;
            case System.Windows.MessageBoxResult.No:
                return MessageDialogResult.No;
            default:
                throw new ArgumentOutOfRangeException(nameof(result), result, null);
        }
    }

    private System.Windows.MessageBoxButton ConvertToMessageBoxButton(MessageDialogButton button)
    {
        switch (button)
        {
            case MessageDialogButton.OK:
                return System.Windows.MessageBoxButton.OK;
            case MessageDialogButton.OKCancel:
                return System.Windows.MessageBoxButton.OKCancel;
            case MessageDialogButton.YesNo:
                return System.Windows.MessageBoxButton.YesNo;
            case MessageDialogButton.YesNoCancel:
                return System.Windows.MessageBoxButton.YesNoCancel;
            // Any other MessageDialogButton value, including an unnamed value cast from an
            // integer, fails here rather than falling back to OK.
            default:
                throw new ArgumentOutOfRangeException(nameof(button), button, null);
        }
    }

    private System.Windows.MessageBoxImage ConvertToMessageBoxImage(MessageDialogIcon icon)
    {
        switch (icon)
        {
            case MessageDialogIcon.None:
                return System.Windows.MessageBoxImage.None;
            case MessageDialogIcon.Information:
                return System.Windows.MessageBoxImage.Information;
            case MessageDialogIcon.Question:
                return System.Windows.MessageBoxImage.Question;
            case MessageDialogIcon.Warning:
                return System.Windows.MessageBoxImage.Warning;
            case MessageDialogIcon.Error:
                return System.Windows.MessageBoxImage.Error;
            // WPF has no Success image, so Success is shown with the Information icon, and the
            // user sees no difference between the two.
            case MessageDialogIcon.Success:
                return System.Windows.MessageBoxImage.Information;
            // Unlisted icon values throw instead of defaulting to None.
            default:
                throw new ArgumentOutOfRangeException(nameof(icon), icon, null);
        }
    }
}
