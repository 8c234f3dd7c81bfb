/*
 * A row container that, when given a TreeGridElement, keeps it in TreeElement and shows that
 * element's DataItem as the row's item.
 */
using System.Windows.Controls;

namespace Shared.Wpf.Components;

public class TreeDataGridRow : DataGridRow
{
    public TreeGridElement? TreeElement { get; set; }

    protected override void OnItemChanged(object? oldItem, object? newItem)
    {
        if (newItem is TreeGridElement tg)
        {
            TreeElement = tg;
            newItem = tg.DataItem;
            Item = newItem;
        }

        base.OnItemChanged(oldItem, newItem);
    }
}
