/*
 * Wraps a fixed item with an observable selection flag, which starts unselected unless the caller
 * passes true.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class SelectableItem<T>(T item, bool isSelected = false) : ObservableObject
{
    public T Item { get; } = item;

    [ObservableProperty]
    private bool isSelected = isSelected;
}
