using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Shared.Wpf.Behaviors
{
    /// <summary>
    /// Provides attached properties that enable double-click command execution on ItemsControl items.
    /// </summary>
    /// <remarks>The ItemsControlDoubleClickBehavior class allows you to bind an ICommand to the double-click
    /// event of items within an ItemsControl, such as those in a ListView or DataGrid. When a double-click occurs on an
    /// item container, the bound command is executed with the item's DataContext as the parameter. This approach
    /// supports MVVM scenarios where command logic should be separated from the view.</remarks>
    public static class ItemsControlDoubleClickBehavior
    {
        #region Dependencies

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached(
                "Command",
                typeof(ICommand),
                typeof(ItemsControlDoubleClickBehavior),
                new PropertyMetadata(null, OnCommandChanged));

        public static void SetCommand(DependencyObject element, ICommand value) =>
            element.SetValue(CommandProperty, value);

        public static ICommand GetCommand(DependencyObject element) =>
            (ICommand)element.GetValue(CommandProperty);

        #endregion

        #region Utils Methods

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ItemsControl control) return;
            // Always unhooking before hooking keeps a single handler when the command is set
            // again, and leaves none when it is set to null.
            control.MouseDoubleClick -= ItemsControl_MouseDoubleClick;
            if (e.NewValue is ICommand)
            {
                control.MouseDoubleClick += ItemsControl_MouseDoubleClick;
            }
        }

        /// <summary>
        /// The command receives the DataContext of the item container that was clicked; clicks
        /// outside any container are ignored.
        /// </summary>
        private static void ItemsControl_MouseDoubleClick(
            object sender,
            MouseButtonEventArgs e)
        {
            if (sender is not ItemsControl control) return;
            if (e.OriginalSource is not DependencyObject source) return;
            // ignore double-click on button
            if (FindAncestor<ButtonBase>(source, control) != null)
            {
                return;
            }
            // find item container (ListViewItem, DataGridRow, etc.)
            if (ItemsControl.ContainerFromElement(control, source) is not FrameworkElement element) return;
            // get command
            var command = GetCommand(control);
            // execute
            var item = element.DataContext;
            if (command != null && command.CanExecute(item))
            {
                command.Execute(item);
                // Marked handled only when the command runs, so other handlers still see clicks it
                // declines.
                e.Handled = true;
            }
        }

        private static T FindAncestor<T>(DependencyObject current, DependencyObject stopAt = null)
            where T : DependencyObject
        {
            while (current != null && current != stopAt)
            {
                if (current is T typed)
                {
                    return typed;
                }
                current = GetParent(current);
            }
            return null;
        }

        /// <summary>
        /// Elements outside the visual tree, such as Run inside text, have no visual parent, so the
        /// logical parent is used for them.
        /// </summary>
        private static DependencyObject GetParent(DependencyObject current)
        {
            if (current is Visual || current is System.Windows.Media.Media3D.Visual3D)
            {
                return VisualTreeHelper.GetParent(current);
            }
            return LogicalTreeHelper.GetParent(current);
        }

        #endregion
    }
}
