/*
 * Three expansion levels, ranging from None through Roots to All.
 */
namespace Shared.Wpf.Components;

public enum AutoExpandMode
{
    None,
    Roots,
    All
}
