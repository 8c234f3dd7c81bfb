using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Behaviors
{
    /// <summary>
    /// Keeps the selected items of a multiple-selection ListBox and a view model's list of chosen
    /// items the same, both ways: the items in the list show selected, and selecting or unselecting
    /// one adds it to or removes it from the list.
    /// </summary>
    public static class ListBoxSelectedItemsBehavior
    {
        #region Dependencies

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached(
                "SelectedItems",
                typeof(IList),
                typeof(ListBoxSelectedItemsBehavior),
                new PropertyMetadata(null, OnSelectedItemsChanged));

        public static void SetSelectedItems(DependencyObject element, IList value) =>
            element.SetValue(SelectedItemsProperty, value);

        public static IList GetSelectedItems(DependencyObject element) =>
            (IList)element.GetValue(SelectedItemsProperty);

        private static readonly DependencyProperty IsSyncingProperty =
            DependencyProperty.RegisterAttached("IsSyncing", typeof(bool), typeof(ListBoxSelectedItemsBehavior), new PropertyMetadata(false));

        private static readonly DependencyProperty CollectionHandlerProperty =
            DependencyProperty.RegisterAttached("CollectionHandler", typeof(NotifyCollectionChangedEventHandler), typeof(ListBoxSelectedItemsBehavior), new PropertyMetadata(null));

        #endregion

        #region Utils Methods

        private static void OnSelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ListBox listBox) return;
            listBox.SelectionChanged -= ListBox_SelectionChanged;
            ((INotifyCollectionChanged)listBox.Items).CollectionChanged -= (NotifyCollectionChangedEventHandler)listBox.GetValue(CollectionHandlerProperty);
            if (e.OldValue is INotifyCollectionChanged oldList)
                oldList.CollectionChanged -= (NotifyCollectionChangedEventHandler)listBox.GetValue(CollectionHandlerProperty);
            if (e.NewValue is not IList)
                return;

            // One handler serves both the bound list and the ListBox's items: the list is filled
            // after the items when the view model loads, and the items may come after the list.
            NotifyCollectionChangedEventHandler handler = (_, _) => SelectFromList(listBox);
            listBox.SetValue(CollectionHandlerProperty, handler);
            if (e.NewValue is INotifyCollectionChanged newList)
                newList.CollectionChanged += handler;
            ((INotifyCollectionChanged)listBox.Items).CollectionChanged += handler;
            listBox.SelectionChanged += ListBox_SelectionChanged;
            SelectFromList(listBox);
        }

        private static void SelectFromList(ListBox listBox)
        {
            var list = GetSelectedItems(listBox);
            if (list == null || (bool)listBox.GetValue(IsSyncingProperty)) return;
            listBox.SetValue(IsSyncingProperty, true);
            try
            {
                listBox.SelectedItems.Clear();
                foreach (var item in list)
                {
                    if (listBox.Items.Contains(item))
                        listBox.SelectedItems.Add(item);
                }
            }
            finally
            {
                listBox.SetValue(IsSyncingProperty, false);
            }
        }

        /// <summary>
        /// Items that leave the ListBox because its source was refilled stay in the list; only the
        /// user's unselecting removes them.
        /// </summary>
        private static void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is not ListBox listBox || (bool)listBox.GetValue(IsSyncingProperty)) return;
            var list = GetSelectedItems(listBox);
            if (list == null) return;
            listBox.SetValue(IsSyncingProperty, true);
            try
            {
                foreach (var item in e.RemovedItems)
                {
                    if (listBox.Items.Contains(item))
                        list.Remove(item);
                }
                foreach (var item in e.AddedItems)
                {
                    if (!list.Contains(item))
                        list.Add(item);
                }
            }
            finally
            {
                listBox.SetValue(IsSyncingProperty, false);
            }
        }

        #endregion
    }
}
