using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Shared.Wpf.Components;

/// <summary>
/// The rows a TreeDataGrid shows: read-only to the grid, changed only by its TreeGridModel.
/// Inserts and removals are raised one row at a time, as collection views require.
/// </summary>
public class TreeGridFlatModel : ReadOnlyObservableCollection<TreeGridElement>
{
    private readonly HashSet<TreeGridElement> _rows = new();

    public TreeGridFlatModel() : base(new ObservableCollection<TreeGridElement>())
    {
    }

    public bool ContainsKey(TreeGridElement item) => _rows.Contains(item);

    internal void PrivateInsert(int index, TreeGridElement item)
    {
        Items.Insert(index, item);
        _rows.Add(item);
    }

    internal void PrivateInsertRange(int index, IEnumerable<TreeGridElement> items)
    {
        foreach (var item in items)
            PrivateInsert(index++, item);
    }

    internal void PrivateRemoveRange(int index, int count)
    {
        for (int i = 0; i < count; i++)
        {
            _rows.Remove(Items[index]);
            Items.RemoveAt(index);
        }
    }

    internal void PrivateClear()
    {
        Items.Clear();
        _rows.Clear();
    }
}
