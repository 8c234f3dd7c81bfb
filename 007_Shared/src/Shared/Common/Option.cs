/*
 * Pairs a value with its display text, both exposed as observable properties that notify bound
 * views.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class Option<T> : ObservableObject
{
    [ObservableProperty]
    private T item;
    
    [ObservableProperty]
    private string display;

    public Option(T item, string display)
    {
        Item = item;
        Display = display;
    }
}
