/*
 * Three choices for Enter key handling, including None for no action.
 */
namespace Shared.Wpf.Components;

public enum EnterKeyBehavior
{
    ExecuteIconClick,
    UpdateSource,
    None
}
