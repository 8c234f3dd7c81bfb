/*
 * A read-only DataGrid that shows a hierarchy. Each item of HierarchicalItemsSource becomes a root
 * TreeGridElement, and its children are built recursively from the property named by
 * ChildPropertyName, read by reflection. Roots are added to a TreeGridModel whose FlatModel is the
 * grid's fixed ItemsSource. Add, Remove and Reset notifications from the source collection are
 * applied to the model. Rows are TreeDataGridRow containers, which show each element's DataItem.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Components;

public class TreeDataGrid : DataGrid
{
    /// <summary>
    /// Read only when elements are created; it has no change callback, so changing it later does
    /// not affect rows already built.
    /// </summary>
    public static readonly DependencyProperty AutoExpandModeProperty =
        DependencyProperty.Register(
            nameof(AutoExpandMode),
            typeof(AutoExpandMode),
            typeof(TreeDataGrid),
            new PropertyMetadata(AutoExpandMode.None)
        );

    public static readonly DependencyProperty HierarchicalItemsSourceProperty =
        DependencyProperty.Register(
            nameof(HierarchicalItemsSource),
            typeof(IEnumerable),
            typeof(TreeDataGrid),
            new PropertyMetadata(null, OnHierarchicalItemsSourceChanged)
        );

    /// <summary>
    /// Has no change callback, so it must be set before HierarchicalItemsSource; otherwise roots
    /// are built without children. When it is empty, every element is a leaf.
    /// </summary>
    public static readonly DependencyProperty ChildPropertyNameProperty =
        DependencyProperty.Register(
            nameof(ChildPropertyName),
            typeof(string),
            typeof(TreeDataGrid),
            new PropertyMetadata(string.Empty)
        );

    static TreeDataGrid()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeDataGrid), new FrameworkPropertyMetadata(typeof(TreeDataGrid)));
    }

    private readonly TreeGridModel _treeGridModel = new();

    public AutoExpandMode AutoExpandMode
    {
        get => (AutoExpandMode)GetValue(AutoExpandModeProperty);
        set => SetValue(AutoExpandModeProperty, value);
    }

    public IEnumerable HierarchicalItemsSource
    {
        get => (IEnumerable)GetValue(HierarchicalItemsSourceProperty);
        set => SetValue(HierarchicalItemsSourceProperty, value);
    }

    public string ChildPropertyName
    {
        get => (string)GetValue(ChildPropertyNameProperty);
        set => SetValue(ChildPropertyNameProperty, value);
    }

    public TreeDataGrid()
    {
        CanUserAddRows = false;
        IsReadOnly = true;
        CanUserSortColumns = false;

        // Important
        SelectionMode = DataGridSelectionMode.Single;
        SelectionUnit = DataGridSelectionUnit.FullRow;

        // Consumers bind HierarchicalItemsSource; ItemsSource stays on the flat model for the life
        // of the grid.
        ItemsSource = _treeGridModel.FlatModel;
    }

    /// <summary>
    /// Rows are TreeDataGridRows, which show the DataItem of their tree element.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride() => new TreeDataGridRow();

    /// <summary>
    /// Moving the handler from the old collection to the new one means only the current source
    /// drives this grid; the tree is then rebuilt from scratch.
    /// </summary>
    private static void OnHierarchicalItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TreeDataGrid tree)
        {
            // Unsubscribe from the old collection’s change events
            if (e.OldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= tree.HierarchicalItemsSource_CollectionChanged;
            }

            // Subscribe to the new collection’s change events
            if (e.NewValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += tree.HierarchicalItemsSource_CollectionChanged;
            }

            // Refresh the tree
            tree.RefreshTree();
        }
    }

    private void HierarchicalItemsSource_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                if (e.NewItems != null)
                {
                    foreach (object? newItem in e.NewItems)
                    {
                        TreeGridElement treeElement = CreateTreeGridElement(newItem, true);
                        _treeGridModel.Add(treeElement);
                    }
                }
                break;

            case NotifyCollectionChangedAction.Remove:
                if (e.OldItems != null)
                {
                    foreach (object? oldItem in e.OldItems)
                    {
                        // The removed item is either a TreeGridElement itself or is matched by
                        // Equals against each element's DataItem, taking the first match.
                        TreeGridElement? element = oldItem as TreeGridElement ?? FindElementByDataItem(_treeGridModel, oldItem);
                        if (element != null)
                        {
                            _treeGridModel.Remove(element);
                        }
                    }
                }
                break;

            case NotifyCollectionChangedAction.Reset:
                _treeGridModel.Clear();
                break;

            case NotifyCollectionChangedAction.Replace:
            case NotifyCollectionChangedAction.Move:
                break;
        }
    }

    private TreeGridElement? FindElementByDataItem(IEnumerable<TreeGridElement> collection, object? dataItem)
    {
        foreach (TreeGridElement element in collection)
        {
            if (Equals(element.DataItem, dataItem))
            {
                return element;
            }
        }
        return null;
    }

    private void RefreshTree()
    {
        _treeGridModel.Clear();
        if (HierarchicalItemsSource != null)
        {
            foreach (object item in HierarchicalItemsSource)
            {
                TreeGridElement treeElement = CreateTreeGridElement(item, true);
                _treeGridModel.Add(treeElement);
            }
        }
    }

    /// <summary>
    /// An item that is already a TreeGridElement is used as is, with no children built and
    /// IsExpanded untouched. Otherwise its children come from the named property when the item's
    /// runtime type has it and its value is IEnumerable.
    /// </summary>
    private TreeGridElement CreateTreeGridElement(object item, bool isRoot = false)
    {
        TreeGridElement treeElement;
        if (item is TreeGridElement tg)
        {
            treeElement = tg;
        }
        else
        {
            treeElement = new TreeGridElement { DataItem = item };

            if (!string.IsNullOrEmpty(ChildPropertyName))
            {
                PropertyInfo? childProp = item.GetType().GetProperty(ChildPropertyName);
                if (childProp != null)
                {
                    if (childProp.GetValue(item) is IEnumerable subItems)
                    {
                        bool hasChildren = false;
                        foreach (object subItem in subItems)
                        {
                            hasChildren = true;
                            TreeGridElement subElement = CreateTreeGridElement(subItem);
                            treeElement.Children.Add(subElement);
                        }

                        // Collapsed by default. All expands any element with children, while Roots
                        // expands only root elements. Example: with Roots, root A containing B
                        // containing C gives A expanded and B collapsed.
                        treeElement.IsExpanded = false;
                        if (hasChildren)
                        {
                            if (this.AutoExpandMode == AutoExpandMode.All)
                            {
                                treeElement.IsExpanded = true;
                            }

                            if ((this.AutoExpandMode == AutoExpandMode.Roots) && isRoot)
                            {
                                treeElement.IsExpanded = true;
                            }
                        }
                    }
                }
            }
        }

        return treeElement;
    }
}
