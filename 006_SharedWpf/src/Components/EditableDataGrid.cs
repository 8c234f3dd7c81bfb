/*
 * Extends the WPF DataGrid with three behaviours. Rows are hidden while they load. When a FullRows
 * rule matches a property of a row's item, one cell's content is replaced by that rule's template
 * and a custom cells panel is told to treat the row as a full row. Enter is turned into Tab, and a
 * Tab past the last cell of the last row awaits EndOfLineReachedAsync before the Tab is sent
 * again. Changing the selection scrolls to the item, keeps the current column and moves keyboard
 * focus into that cell's first focusable element.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Shared.Wpf.Components;

public class EditableDataGrid : DataGrid
{
    /// <summary>
    /// A subscriber returns true to take over the end-of-line Tab; false, or no subscriber at all,
    /// lets the Tab be sent again.
    /// </summary>
    public delegate Task<bool> EndOfLineReachedHandlerAsync();

    /// <summary>
    /// Each grid is given its own collection instance in the constructor, so adding to it affects
    /// only that grid.
    /// </summary>
    public static readonly DependencyProperty FullRowsProperty = DependencyProperty.Register(
        nameof(FullRows),
        typeof(DataGridFullRowColumnCollection),
        typeof(EditableDataGrid),
        new PropertyMetadata(new DataGridFullRowColumnCollection()));

    /// <summary>
    /// Raised from HandleEndOfLineAsync; with several subscribers, invoking the multicast delegate
    /// awaits only the task returned by the last one.
    /// </summary>
    public event EndOfLineReachedHandlerAsync? EndOfLineReachedAsync;

    public DataGridFullRowColumnCollection FullRows
    {
        get => (DataGridFullRowColumnCollection)GetValue(FullRowsProperty);
        set => SetValue(FullRowsProperty, value);
    }

    static EditableDataGrid()
    {
        // Points the default style lookup at this type, so the control uses a style keyed to
        // EditableDataGrid rather than the one for DataGrid.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(EditableDataGrid), new FrameworkPropertyMetadata(typeof(EditableDataGrid)));
    }

    public EditableDataGrid()
    {
        // Setting a local value here means FullRows never returns the metadata default, which is a
        // single object shared by the whole type.
        SetValue(FullRowsProperty, new DataGridFullRowColumnCollection());
    }

    // Wird für jede Zeile aufgerufen, die generiert wird
    protected override void OnLoadingRow(DataGridRowEventArgs e)
    {
        base.OnLoadingRow(e);

        // The row stays invisible until the template rules have run, so it is not seen first with
        // its ordinary cells.
        e.Row.Opacity = 0;

        // An already loaded row is handled here directly instead of waiting for a Loaded event.
        if (e.Row.IsLoaded)
        {
            ApplyCustomTemplate(e.Row);
            e.Row.Opacity = 1;

            return;
        }

        // Removing before adding keeps a single subscription per row even when the same row
        // container goes through loading several times.
        e.Row.Loaded -= Row_Loaded;
        e.Row.Loaded += Row_Loaded;
    }

    private void Row_Loaded(object sender, RoutedEventArgs e)
    {
        if (sender is not DataGridRow row)
        {
            return;
        }

        ApplyCustomTemplate(row);
        // Opacity is restored here whether ApplyCustomTemplate finished or deferred itself to the
        // StatusChanged handler.
        row.Opacity = 1;
    }

    /// <summary>
    /// Checks the rules in FullRows order against the row's item and applies only the first match.
    /// The rule's property is read by reflection and compared as strings, e.g. a property value 3
    /// matches a rule value whose ToString() is "3". The cell at rule.ColumnIndex then gets the
    /// template content, and a CustomDataGridCellsPanel is marked as a full row for that column. A
    /// rule naming a property the item type lacks is skipped.
    /// </summary>
    private void ApplyCustomTemplate(DataGridRow row)
    {
        if (FullRows.Count == 0)
        {
            return;
        }

        var presenter = FindVisualChild<DataGridCellsPresenter>(row);

        if (presenter == null)
        {
            return;
        }

        // Warten bis die Zellen generiert werden
        if (presenter.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
        {
            // Declared as null first so the lambda can refer to itself; it unsubscribes once
            // containers exist and calls this method again for the same row, so the whole check
            // reruns after generation.
            EventHandler? statusChangedHandler = null;
            statusChangedHandler = (s, e) =>
            {
                if (presenter.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
                {
                    presenter.ItemContainerGenerator.StatusChanged -= statusChangedHandler;
                    ApplyCustomTemplate(row);
                }
            };
            presenter.ItemContainerGenerator.StatusChanged += statusChangedHandler;

            return;
        }

        var panel = FindVisualChild<DataGridCellsPanel>(row);

        if (panel == null)
        {
            return;
        }

        foreach (var rule in FullRows)
        {
            var prop = row.DataContext.GetType().GetProperty(rule.Property);

            if (prop == null)
            {
                continue;
            }

            var cellValue = prop.GetValue(row.DataContext);

            // Match?
            if (cellValue != null && cellValue.ToString() == rule.Value.ToString())
            {
                // Matched Cell
                var dataGridCell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(rule.ColumnIndex);

                if (dataGridCell == null)
                {
                    return;
                }

                var newCellContent = LoadTemplateContent(row.DataContext, dataGridCell, rule.Template);

                if (newCellContent == null)
                {
                    return;
                }

                dataGridCell.Content = newCellContent;

                if (panel is CustomDataGridCellsPanel customPanel)
                {
                    customPanel.IsFullRow = true;
                    customPanel.FullRowColumnIndex = rule.ColumnIndex;
                }

                // Stopping after the first matching rule means later rules never override it.
                return;
            }
        }
    }

    private FrameworkElement? LoadTemplateContent(object dataItem, DataGridCell cell, DataTemplate? template)
    {
        if (template != null)
        {
            // Template available
            var presenter = new ContentPresenter
            {
                ContentTemplate = template,
                Content = dataItem
            };

            // A Binding with no path or source binds Content to the presenter's own DataContext,
            // so once it inherits one inside the cell, the content follows the cell's item instead
            // of keeping dataItem.
            BindingOperations.SetBinding(presenter, ContentPresenter.ContentProperty, new Binding());

            return presenter;
        }

        return null;
    }

    /// <summary>
    /// Depth-first search of the visual tree that returns the first descendant of type T, never
    /// parent itself, or null.
    /// </summary>
    private T? FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
    {
        if (parent == null)
        {
            return null;
        }

        int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

        for (int i = 0; i < childrenCount; i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);

            if (child is T t)
            {
                return t;
            }

            var result = FindVisualChild<T>(child);

            if (result != null)
            {
                return result;
            }
        }

        return null;
    }

    protected override void OnCurrentCellChanged(EventArgs e)
    {
        base.OnCurrentCellChanged(e);
    }

    protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
    {
        base.OnItemsChanged(e);

    }

    protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
    {
        base.OnItemsSourceChanged(oldValue, newValue);
    }

    // Catch Enter
    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        // Enter is swallowed and a Tab PreviewKeyDown is pushed through the input manager, so
        // Enter moves on the way Tab does, including the end-of-line check below.
        if (e.Key is Key.Enter)
        {
            e.Handled = true;

            var keyArgs = new KeyEventArgs(
                e.KeyboardDevice,
                e.InputSource,
                e.Timestamp,
                Key.Tab)
            {
                RoutedEvent = Keyboard.PreviewKeyDownEvent
            };

            InputManager.Current.ProcessInput(keyArgs);

            return;
        }

        // The base call runs first so DataGrid's own Tab handling can mark the event handled; only
        // an unhandled Tab on the last cell reaches the end-of-line handler.
        base.OnPreviewKeyDown(e);

        if (e.Key == Key.Tab && !e.Handled && IsLastCell())
        {
            e.Handled = true;
            // Not awaited: the key event completes as handled now, and the decision is made later
            // when the subscriber's task finishes.
            HandleEndOfLineAsync(e);
        }
    }

    // Async behaviour
    private async void HandleEndOfLineAsync(KeyEventArgs e)
    {
        bool shouldAddNewRow = false;

        if (this.EndOfLineReachedAsync != null)
        {
            shouldAddNewRow = await this.EndOfLineReachedAsync();
        }

        // When the subscriber returned false or none is attached, a fresh Tab KeyDown from this
        // grid's presentation source is processed, so ordinary Tab navigation happens after the
        // await.
        if (!shouldAddNewRow)
        {
            e.Handled = false;

            var reprocessArgs = new KeyEventArgs(
                Keyboard.PrimaryDevice,
                PresentationSource.FromVisual(this),
                0,
                Key.Tab)
            {
                RoutedEvent = Keyboard.KeyDownEvent
            };

            InputManager.Current.ProcessInput(reprocessArgs);
        }
    }

    /// <summary>
    /// True only when the current item is the last entry of Items and the current column is the
    /// last of Columns; e.g. with 5 items and 3 columns, that is item index 4 and column index 2.
    /// An item or column that is not found gives index -1.
    /// </summary>
    private bool IsLastCell()
    {
        DataGridColumn column = this.CurrentCell.Column;
        int columnIndex = this.Columns.IndexOf(column);
        int rowIndex = this.Items.IndexOf(this.CurrentCell.Item);

        bool isLastRow = rowIndex == this.Items.Count - 1;

        bool isLastColumn = columnIndex == this.Columns.Count - 1;

        return isLastRow && isLastColumn;
    }

    protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
    {
        base.OnBeginningEdit(e);
    }

    protected override void OnSelectedCellsChanged(SelectedCellsChangedEventArgs e)
    {
        base.OnSelectedCellsChanged(e);

        if (this.SelectedItem == null)
        {
            return;
        }

        // Scrolling comes before ContainerFromItem, because a virtualized row outside the view may
        // have no container.
        this.ScrollIntoView(this.SelectedItem);

        var targetRow = (DataGridRow)ItemContainerGenerator.ContainerFromItem(this.SelectedItem);

        if (targetRow == null)
        {
            return;
        }

        var column = this.CurrentCell.Column;

        if (column == null)
        {
            return;
        }

        // CurrentCell moves to the selected item but keeps the previous column, so changing rows
        // stays in the same column.
        this.CurrentCell = new DataGridCellInfo(this.SelectedItem, column);

        var targetCell = GetCell(targetRow, this.CurrentColumn);

        if (targetCell == null)
        {
            return;
        }

        // Focusing is deferred to Loaded priority so the cell's content has had a chance to be
        // built before its inner element is searched.
        this.Dispatcher.BeginInvoke(() =>
        {
            if (targetCell == null)
            {
                return;
            }

            // Findet das inneres Element der Zelle
            var elementToFocus = this.FindInputElement(targetCell);

            if (elementToFocus != null)
            {
                // CurrentCell is set again right before focusing, since other code may have
                // changed it before this deferred callback runs.
                this.CurrentCell = new DataGridCellInfo(this.SelectedItem, column);
                elementToFocus.Focus();
            }
        },
        DispatcherPriority.Loaded);
    }

    /// <summary>
    /// Depth-first like FindVisualChild, but returns the first descendant that is an IInputElement
    /// with Focusable set; the parent itself is not checked.
    /// </summary>
    private IInputElement FindInputElement(DependencyObject parent)
    {
        if (parent == null)
        {
            return null;
        }

        int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

        for (int i = 0; i < childrenCount; i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);

            if (child is IInputElement inputElement && inputElement.Focusable)
            {
                return inputElement;
            }

            var result = FindInputElement(child);

            if (result != null)
            {
                return result;
            }
        }

        return null;
    }

    /// <summary>
    /// Looks up the cell by column.DisplayIndex, the column's on-screen position, in the row's
    /// cells presenter; returns null when the row, presenter or cell container is missing.
    /// </summary>
    private DataGridCell GetCell(DataGridRow? row, DataGridColumn column)
    {
        if (row != null)
        {
            var presenter = FindVisualChild<DataGridCellsPresenter>(row);
            if (presenter != null)
            {
                // Versucht, die Zelle für die gesuchte Zeile und Spalte zu bekommen
                var cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column.DisplayIndex);
                if (cell != null)
                {
                    return cell;
                }
            }
        }

        return null;

    }
}
