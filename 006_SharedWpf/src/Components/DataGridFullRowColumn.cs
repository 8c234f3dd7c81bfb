/*
 * Declares a settings object for a full-row column that holds the name of a property, a value, a
 * column index and a DataTemplate. Each of these is a dependency property, so XAML bindings and
 * styles can set it. A typed collection lets several such objects be listed. The class only stores
 * these values and has no behaviour of its own.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Components
{
    public class DataGridFullRowColumn : DependencyObject
    {
        public static readonly DependencyProperty PropertyProperty =
            DependencyProperty.Register(
                nameof(Property),
                typeof(string),
                typeof(DataGridFullRowColumn),
                new PropertyMetadata(null)
            );

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                nameof(Value),
                typeof(object),
                typeof(DataGridFullRowColumn),
                new PropertyMetadata(null)
            );
        
        /// <summary>
        /// Defaults to -1, the same value CustomDataGridCellsPanel uses for having no full-row
        /// cell.
        /// </summary>
        public static readonly DependencyProperty ColumnIndexProperty =
            DependencyProperty.Register(
                nameof(ColumnIndex),
                typeof(int),
                typeof(DataGridFullRowColumn),
                new PropertyMetadata(-1)
            );

        /// <summary>
        /// Null by default, so no template is supplied unless one is set.
        /// </summary>
        public static readonly DependencyProperty TemplateProperty =
            DependencyProperty.Register(
                nameof(Template),
                typeof(DataTemplate),
                typeof(DataGridFullRowColumn),
                new PropertyMetadata(null)
            );

        public string Property
        {
            get { return (string)GetValue(PropertyProperty); }
            set { SetValue(PropertyProperty, value); }
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int ColumnIndex
        {
            get { return (int)GetValue(ColumnIndexProperty); }
            set { SetValue(ColumnIndexProperty, value); }
        }

        public DataTemplate Template
        {
            get { return (DataTemplate)GetValue(TemplateProperty); }
            set { SetValue(TemplateProperty, value); }
        }
    }

    /// <summary>
    /// Empty subclass giving a concrete, non-generic collection type, which XAML can name without
    /// generic type arguments.
    /// </summary>
    public class DataGridFullRowColumnCollection : Collection<DataGridFullRowColumn>
    {
    }
}
