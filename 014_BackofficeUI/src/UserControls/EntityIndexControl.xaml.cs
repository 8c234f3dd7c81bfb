/*
 * Hosts a data grid whose columns and sorting come from whatever object is the DataContext. The
 * ColumnDefinitions and SortCommand properties are found by reflection on their names, so any view
 * model exposing them works without a shared interface. When the DataContext changes, the columns
 * are rebuilt. Clicking a column header sends a sort request to the view model's command instead
 * of sorting in the grid. ViewMode, FilterContent and MenuItems are bindable pass-through
 * properties for the markup.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Runtime.CompilerServices;

namespace Backoffice.UI.UserControls
{
    /// <summary>
    /// Interaction logic for EntityIndexControl.xaml
    /// </summary>
    public partial class EntityIndexControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// False unless the host sets it.
        /// </summary>
        public static readonly DependencyProperty ViewModeProperty =
            DependencyProperty.Register("ViewMode", typeof(bool), typeof(EntityIndexControl), new PropertyMetadata(false));
        public bool ViewMode
        {
            get => (bool)GetValue(ViewModeProperty);
            set => SetValue(ViewModeProperty, value);
        }

        public static readonly DependencyProperty FilterContentProperty =
            DependencyProperty.Register("FilterContent", typeof(object), typeof(EntityIndexControl), new PropertyMetadata(null));
        public object FilterContent
        {
            get => GetValue(FilterContentProperty);
            set => SetValue(FilterContentProperty, value);
        }

        public static readonly DependencyProperty MenuItemsProperty =
            DependencyProperty.Register("MenuItems", typeof(ObservableCollection<MenuItem>), typeof(EntityIndexControl), new PropertyMetadata(null));
        public ObservableCollection<MenuItem> MenuItems
        {
            get => (ObservableCollection<MenuItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }

        public EntityIndexControl()
        {
            InitializeComponent();
            // Keeps a collection set in markup and otherwise creates an empty one for this
            // instance.
            MenuItems ??= [];
        }

        // Builds the grid's columns from the DataContext's ColumnDefinitions, looked up by name like SortCommand.
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Clearing first means that switching to a context without ColumnDefinitions leaves an
            // empty grid rather than the previous context's columns.
            dataGrid.Columns.Clear();
            // Columns are added only if the property exists, is non-null and is an IEnumerable of
            // DataGridColumnModel. Otherwise the grid stays empty.
            if (e.NewValue?.GetType().GetProperty("ColumnDefinitions")?.GetValue(e.NewValue) is IEnumerable<Shared.Wpf.Common.DataGridColumnModel> columns)
            {
                foreach (var column in columns)
                {
                    dataGrid.Columns.Add(column.CreateColumn());
                }
            }
        }

        // Generalized handler for sorting
        private void dataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Set before anything else, so the grid never sorts its own items, even when there is
            // no DataContext or no command.
            e.Handled = true;
            if (DataContext == null)
            {
                return;
            }

            var sortCommand = DataContext?.GetType().GetProperty("SortCommand")?.GetValue(DataContext);
            if (sortCommand is System.Windows.Input.ICommand cmd)
            {
                // The direction toggles: Ascending becomes Descending, while Descending or no
                // direction becomes Ascending. For example, the first click on an unsorted column
                // sends (SortMemberPath, Ascending) as the command parameter.
                var info = (e.Column.SortMemberPath, e.Column.SortDirection == System.ComponentModel.ListSortDirection.Ascending ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
                // The header arrow is updated before the command runs. It shows the new direction
                // even if CanExecute returns false or the command throws.
                e.Column.SortDirection = info.Item2;

                // Exceptions from CanExecute or Execute are caught and dropped here, so they never
                // reach the grid's event.
                try
                {
                    if (cmd.CanExecute(info))
                    {
                        cmd.Execute(info);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
