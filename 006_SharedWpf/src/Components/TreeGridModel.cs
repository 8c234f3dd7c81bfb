using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Shared.Wpf.Components
{
    /// <summary>
    /// Root collection of the tree; FlatModel mirrors it as the depth-first list of every row whose
    /// ancestors are all expanded, which is what the grid displays.
    /// </summary>
    public class TreeGridModel : ObservableCollection<TreeGridElement>
    {
        #region Fields

        /// <summary>
        /// Reused scratch list for Expand; cleared on each call, so Expand must not re-enter itself
        /// while filling it.
        /// </summary>
        private List<TreeGridElement> _itemCache;

        #endregion

        #region Properties

        public TreeGridFlatModel FlatModel { get; private set; }

        #endregion

        #region Constructors

        public TreeGridModel()
        {
            _itemCache = new List<TreeGridElement>();
            FlatModel = new TreeGridFlatModel();
        }

        #endregion

        #region Overrides Methods

        /// <summary>
        /// Only Add, Remove and Reset are mirrored into FlatModel; Replace and Move on roots leave
        /// the flat list unchanged. The base class is not called here.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Only the first new item is handled, so a batch Add of several roots adds
                    // just one row.
                    OnRootAdded(args.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (TreeGridElement root in args.OldItems) { OnChildRemoved(root); }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    FlatModel.PrivateClear();
                    break;
            }
        }

        #endregion

        #region Invoked from the TreeGridElement

        /// <summary>
        /// Does nothing unless the item is already a visible row and is flagged expanded, so the
        /// flag must be set before calling.
        /// </summary>
        internal void Expand(TreeGridElement item)
        {
            if (!FlatModel.ContainsKey(item) || !item.IsExpanded) { return; }
            // create a copy of the selected item and its children
            _itemCache.Clear();
            CacheFlatChildren(item);
            // insert the item and its children sorted based in the item's insertion index
            int index = FlatModel.IndexOf(item) + 1;
            // Descendants go right after the item's own row, in depth-first order, so nested
            // expanded rows keep their place.
            FlatModel.PrivateInsertRange(index, _itemCache);
        }

        /// <summary>
        /// The removal count is read from the item's current children and their expanded flags, so
        /// it must run before those change.
        /// </summary>
        internal void Collapse(TreeGridElement item)
        {
            if (!FlatModel.ContainsKey(item)) { return; }
            int index = FlatModel.IndexOf(item) + 1;
            int count = CountFlatChildren(item);
            FlatModel.PrivateRemoveRange(index, count);
        }

        /// <summary>
        /// A child of a collapsed or hidden parent is not inserted; it becomes visible later when
        /// Expand walks Children.
        /// </summary>
        internal void OnChildAdded(TreeGridElement child)
        {
            TreeGridElement item = child.Parent;
            // cannot add a child to a children
            // the parent must be present in the tree
            // and must be expanded otherwise
            // the children will be already cached
            // but not added to the observable collection
            if (item is null || !FlatModel.ContainsKey(item) || !item.IsExpanded) { return; }
            int index = FindFlatInsertionIndex(child);
            FlatModel.PrivateInsert(index, child);
            // The child's row is inserted before its own descendants, because Expand finds its
            // anchor through IndexOf.
            if (child.IsExpanded) { Expand(child); }
        }

        /// <summary>
        /// The incoming child sits at the old child's flat position; the index argument is
        /// recomputed and its passed value is not used.
        /// </summary>
        internal void OnChildReplaced(TreeGridElement oldChild, TreeGridElement child, int index)
        {
            // collapse the previous item
            if (oldChild.IsExpanded) { Collapse(oldChild); }
            // remove the item from the model
            int i = FlatModel.IndexOf(oldChild);
            if (i >= 0) { FlatModel.PrivateRemoveRange(i, 1); }
            // inherit the model
            child.SetModel(this, oldChild.Parent);
            var parent = oldChild.Parent;
            if (parent is null || !FlatModel.ContainsKey(parent) || !parent.IsExpanded) { return; }
            // insert back the item
            index = FindFlatInsertionIndex(child);
            FlatModel.PrivateInsert(index, child);
            if (child.IsExpanded) { Expand(child); }
        }

        /// <summary>
        /// Collapse first removes only the visible descendants, so the range removed next covers
        /// the child's own row.
        /// </summary>
        internal void OnChildRemoved(TreeGridElement child)
        {
            // if the item is expanded, remove the children first
            if (child.IsExpanded) { Collapse(child); }
            // remove the child
            int index = FlatModel.IndexOf(child);
            if (index >= 0)
            {
                // only the child's own row is left to remove
                int count = 1;
                FlatModel.PrivateRemoveRange(index, count);
            }
        }

        internal void OnChildrenRemoved(TreeGridElement parent, IList children)
        {
            foreach (TreeGridElement child in children) { OnChildRemoved(child); }
        }

        #endregion

        #region Utils Methods

        /// <summary>
        /// Throws or converts through VerifyItem; only roots get SetModel here, and children reach
        /// the model through their parent.
        /// </summary>
        private void OnRootAdded(object item)
        {
            var root = TreeGridElement.VerifyItem(item);
            // set the model for the root, since the parent is null
            // the children don't need it
            root.SetModel(this, null);
            // insert it in the GridModel
            int index = FindFlatInsertionIndex(root);
            FlatModel.PrivateInsert(index, root);
            // allow to be updated
            if (root.IsExpanded) { Expand(root); }
        }

        private void CacheFlatChildren(TreeGridElement item)
        {
            foreach (TreeGridElement child in item.Children)
            {
                _itemCache.Add(child);
                if (child.IsExpanded) { CacheFlatChildren(child); }
            }
        }

        /// <summary>
        /// Counts visible descendants: direct children plus the subtrees of expanded children.
        /// Example: 3 children, one expanded with 2 children, gives 5.
        /// </summary>
        private int CountFlatChildren(TreeGridElement item)
        {
            int count = item.Children.Count;
            foreach (TreeGridElement child in item.Children)
            {
                if (child.IsExpanded) { count += CountFlatChildren(child); }
            }
            return count;
        }

        /// <summary>
        /// Returns where the item's row goes: the next sibling's row; if it is the last child, the
        /// end of the parent's visible block; if it is the last root, the end of the list.
        /// </summary>
        private int FindFlatInsertionIndex(TreeGridElement item)
        {
            var parent = item.Parent;
            var items = parent is null ? this : (IList<TreeGridElement>)parent.Children;
            var i = items.IndexOf(item);
            var last = items.Count - 1;
            // Assumes the next sibling is already in FlatModel; otherwise IndexOf gives -1.
            if (i < last) { return FlatModel.IndexOf(items[i + 1]); }
            if (parent is not null)
            {
                // The count already includes the item itself, since it is in Children, so parent
                // index + count points just past the block.
                var c = CountFlatChildren(parent);
                if (item.IsExpanded) { c -= CountFlatChildren(item); }
                return FlatModel.IndexOf(parent) + c;
            }
            return FlatModel.Count;
        }

        #endregion
    }
}
