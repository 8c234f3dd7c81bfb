/*
 * Button sets a message dialog can offer, passed to IMessageDialogService.Show.
 */
#nullable enable

namespace Shared.Ui.Enums;

public enum MessageDialogButton
{
    OK,
    OKCancel,
    YesNo,
    YesNoCancel
}
