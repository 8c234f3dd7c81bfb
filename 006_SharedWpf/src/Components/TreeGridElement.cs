using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Wpf.Components;

/// <summary>
/// One node of a TreeGridModel: wraps a data item, holds its child nodes and tells the model when
/// it is expanded or collapsed or when its children change, so the flat row list follows.
/// </summary>
public class TreeGridElement : ObservableObject
{
    private TreeGridModel? _model;
    private bool _isExpanded;

    public TreeGridElement()
    {
        Children = new TreeGridElementCollection(this);
    }

    public object? DataItem { get; set; }

    public TreeGridElement? Parent { get; private set; }

    public TreeGridElementCollection Children { get; }

    /// <summary>
    /// Depth in the tree; roots are level 0.
    /// </summary>
    public int Level => Parent is null ? 0 : Parent.Level + 1;

    public bool HasChildren => Children.Count > 0;

    /// <summary>
    /// Expanding sets the flag before the model inserts the rows; collapsing lets the model remove
    /// the rows while the children still show as expanded, then clears the flag.
    /// </summary>
    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            if (_isExpanded == value)
                return;

            if (value)
            {
                _isExpanded = true;
                _model?.Expand(this);
            }
            else
            {
                _model?.Collapse(this);
                _isExpanded = false;
            }

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Attaches this node and all its descendants to the model under the given parent.
    /// </summary>
    public void SetModel(TreeGridModel? model, TreeGridElement? parent)
    {
        _model = model;
        Parent = parent;
        OnPropertyChanged(nameof(Level));

        foreach (var child in Children)
            child.SetModel(model, this);
    }

    public static TreeGridElement VerifyItem(object? item)
    {
        return item as TreeGridElement
               ?? throw new ArgumentException($"Expected a {nameof(TreeGridElement)}, got {item?.GetType().Name ?? "null"}.", nameof(item));
    }

    /// <summary>
    /// Children of one node; every change is passed to the model of the owning node.
    /// </summary>
    public class TreeGridElementCollection : ObservableCollection<TreeGridElement>
    {
        private readonly TreeGridElement _owner;

        internal TreeGridElementCollection(TreeGridElement owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, TreeGridElement item)
        {
            base.InsertItem(index, item);
            item.SetModel(_owner._model, _owner);
            _owner._model?.OnChildAdded(item);
            _owner.OnPropertyChanged(nameof(HasChildren));
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _owner._model?.OnChildRemoved(item);
            _owner.OnPropertyChanged(nameof(HasChildren));
        }

        protected override void SetItem(int index, TreeGridElement item)
        {
            var oldItem = this[index];
            base.SetItem(index, item);
            item.SetModel(_owner._model, _owner);
            _owner._model?.OnChildReplaced(oldItem, item, index);
        }

        protected override void ClearItems()
        {
            List<TreeGridElement> oldItems = this.ToList();
            base.ClearItems();
            _owner._model?.OnChildrenRemoved(_owner, oldItems);
            _owner.OnPropertyChanged(nameof(HasChildren));
        }
    }
}
