// Stand-in for CodeBeam.MudBlazor.Extensions, which no registry here serves: the item an ItemTemplate draws.
namespace MudExtensions;

public sealed class MudListItemExtended<T>
{
    internal MudListItemExtended(T? value, bool isSelected)
    {
        Value = value;
        IsSelected = isSelected;
    }

    public T? Value { get; }

    public bool IsSelected { get; }
}

public enum ValuePresenter
{
    Text,
    ItemContent,
}
