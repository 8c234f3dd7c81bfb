/*
 * Icon kinds a message dialog can display; None is value 0, the default.
 */
#nullable enable

namespace Shared.Ui.Enums;

public enum MessageDialogIcon
{
    None,
    Information,
    Question,
    Warning,
    Error,
    Success
}
