/*
 * Outcomes a message dialog can report; None, value 0, is the default.
 */
#nullable enable

namespace Shared.Ui.Enums;

public enum MessageDialogResult
{
    None,
    OK,
    Cancel,
    Yes,
    No
}
