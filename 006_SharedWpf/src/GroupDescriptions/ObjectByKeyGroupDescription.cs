using System;
using System.ComponentModel;
using System.Globalization;

namespace Shared.Wpf.GroupDescriptions;

/// <summary>
/// Groups items by an object taken from each item. The group name is that object, so group
/// headers can bind to its properties; two objects fall into the same group when their keys are
/// equal, even when they are different instances.
/// </summary>
public class ObjectByKeyGroupDescription<TItem, TGroup, TKey> : GroupDescription
{
    private readonly Func<TItem, TGroup?> _groupSelector;
    private readonly Func<TGroup, TKey> _keySelector;

    public ObjectByKeyGroupDescription(Func<TItem, TGroup?> groupSelector, Func<TGroup, TKey> keySelector)
    {
        _groupSelector = groupSelector;
        _keySelector = keySelector;
    }

    /// <summary>
    /// Items of another type, and items without a group object, go to the group named null.
    /// </summary>
    public override object? GroupNameFromItem(object item, int level, CultureInfo culture)
    {
        return item is TItem typedItem ? _groupSelector(typedItem) : null;
    }

    public override bool NamesMatch(object groupName, object itemName)
    {
        if (groupName is TGroup group && itemName is TGroup other)
            return Equals(_keySelector(group), _keySelector(other));

        return Equals(groupName, itemName);
    }
}
