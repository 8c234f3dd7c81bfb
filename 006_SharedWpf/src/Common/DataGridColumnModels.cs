using Shared.Ui.Attributes;
using Shared.Ui.Enums;
using Shared.Wpf.Converters;
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Shared.Wpf.Common
{
    /// <summary>
    /// Serves as the base class for defining columns in a WPF DataGrid, providing common properties for column metadata and bindings.
    /// </summary>
    /// <remarks>DataGridColumnModel encapsulates the configuration required to create and customize DataGrid columns, including header text, bindings,
    /// width, and sorting. Derived classes implement specific column types, such as text or checkbox columns, by overriding the
    /// <see cref="CreateColumn"/> method. This class is not intended to be used directly; instead, use one of its concrete
    /// implementations for binding data to DataGrid columns.</remarks>
    public abstract class DataGridColumnModel
    {
        #region Abstract Methods

        public abstract DataGridColumn CreateColumn();

        #endregion

        #region Properties

        public required string Header { get; init; }
        public required string Width { get; set; }
        public string SortMemberPath { get; set; } = string.Empty;
        public bool IsSortable { get; set; } = false;

        #endregion

        #region Utils Methods

        /// <summary>
        /// Parses a grid width: blank or unparsable gives Auto; "2*" gives 2 star; "*" gives 1
        /// star; "120" gives 120 pixels. Parsing uses the invariant culture.
        /// </summary>
        protected static DataGridLength ConvertToDataGridLength(string width)
        {
            if (string.IsNullOrWhiteSpace(width))
            {
                return DataGridLength.Auto;
            }
            // Star (*) width
            if (width.EndsWith("*"))
            {
                double value = 1;
                // A bad number before the star keeps the default 1 star instead of falling back to
                // Auto.
                if (double.TryParse(width[..^1], NumberStyles.Float, CultureInfo.InvariantCulture, out var star))
                {
                    value = star;
                }
                return new DataGridLength(value, DataGridLengthUnitType.Star);
            }
            // Fixed pixel width
            if (double.TryParse(width, NumberStyles.Float, CultureInfo.InvariantCulture, out var px))
            {
                return new DataGridLength(px);
            }
            // Fallback
            return DataGridLength.Auto;
        }

        /// <summary>
        /// Values outside the listed enum members fall back to Left.
        /// </summary>
        protected static HorizontalAlignment Map(ColumnHorizontalAlignment a) =>
            a switch
            {
                ColumnHorizontalAlignment.Left => HorizontalAlignment.Left,
                ColumnHorizontalAlignment.Center => HorizontalAlignment.Center,
                ColumnHorizontalAlignment.Right => HorizontalAlignment.Right,
                ColumnHorizontalAlignment.Stretch => HorizontalAlignment.Stretch,
                _ => HorizontalAlignment.Left
            };

        protected static TextAlignment Map(ColumnTextAlignment a) =>
            a switch
            {
                ColumnTextAlignment.Left => TextAlignment.Left,
                ColumnTextAlignment.Center => TextAlignment.Center,
                ColumnTextAlignment.Right => TextAlignment.Right,
                ColumnTextAlignment.Justify => TextAlignment.Justify,
                _ => TextAlignment.Left
            };

        #endregion
    }

    /// <summary>
    /// Represents a configuration model for defining a text-based column within a data grid, supporting custom binding,
    /// formatting, and alignment options.
    /// </summary>
    /// <remarks>TextDataGridColumnModel encapsulates all relevant properties for displaying text data in a
    /// data grid column, including binding expressions, string formatting, foreground color, and alignment settings. Use
    /// the provided properties to control how the column appears and behaves when rendered in a WPF DataGrid.</remarks>
    public class TextDataGridColumnModel : DataGridColumnModel
    {
        #region Properties

        /// <summary>
        /// Path on the row item, turned into a new Binding on each CreateColumn call.
        /// </summary>
        public required string Binding { get; init; }
        public string StringFormat { get; init; } = string.Empty;
        /// <summary>
        /// A binding path to a brush on the row item, not a color literal; blank leaves the default
        /// foreground.
        /// </summary>
        public string Foreground { get; init; } = string.Empty;
        public ColumnHorizontalAlignment? HorizontalAlignment { get; init; } = null;
        public ColumnTextAlignment? TextAlignment { get; init; } = null;

        #endregion

        #region Overrides Methods

        public override DataGridColumn CreateColumn()
        {
            var binding = new Binding(Binding)
            {
                StringFormat = StringFormat,
            };

            var column = new DataGridTextColumn()
            {
                Header = Header,
                Binding = binding,
                Width = ConvertToDataGridLength(Width),
                CanUserSort = IsSortable,
                SortMemberPath = SortMemberPath
            };

            // Text is kept on one line and shortened with an ellipsis, so long values never grow
            // the row height.
            var style = new Style(typeof(TextBlock));
            style.Setters.Add(new Setter(
                TextBlock.TextTrimmingProperty,
                TextTrimming.CharacterEllipsis));
            style.Setters.Add(new Setter(
                TextBlock.TextWrappingProperty,
                TextWrapping.NoWrap));
            // horizontal
            if (HorizontalAlignment != null)
            {
                style.Setters.Add(new Setter(
                    FrameworkElement.HorizontalAlignmentProperty,
                    Map((ColumnHorizontalAlignment)HorizontalAlignment)));
            }
            // text
            if (TextAlignment != null)
            {
                style.Setters.Add(new Setter(
                    TextBlock.TextAlignmentProperty,
                    Map((ColumnTextAlignment)TextAlignment)));
            }
            // foreground
            if (!string.IsNullOrWhiteSpace(Foreground))
            {
                var foregroundBinding = new Binding(Foreground);
                style.Setters.Add(new Setter(
                    TextBlock.ForegroundProperty,
                    foregroundBinding));
            }
            //apply style
            column.ElementStyle = style;
            return column;
        }

        #endregion
    }

    /// <summary>
    /// Represents a column configuration for a DataGrid that displays boolean values as checkboxes.
    /// </summary>
    /// <remarks>CheckboxDataGridColumnModel is typically used to define how a boolean property is bound and displayed within a
    /// DataGrid using a checkbox control. It extends the base DataGridColumnModel by specifying the data binding for
    /// checkbox columns.</remarks>
    public class CheckboxDataGridColumnModel : DataGridColumnModel
    {
        #region Properties

        public required string Binding { get; init; }
        public string StringFormat { get; init; } = string.Empty;

        #endregion

        #region Overrides Methods

        public override DataGridColumn CreateColumn()
        {
            var binding = new Binding(Binding)
            {
                StringFormat = StringFormat,
            };

            var column = new DataGridCheckBoxColumn()
            {
                Header = Header,
                Binding = binding,
                Width = ConvertToDataGridLength(Width),
                CanUserSort = IsSortable,
                SortMemberPath = SortMemberPath
            };

            return column;
        }

        #endregion
    }

    /// <summary>
    /// Represents a data grid column that displays boolean values as customizable symbols, such as icons or text, instead
    /// of checkboxes.
    /// </summary>
    /// <remarks>This column type is ideal for enhancing the visual clarity of boolean data in a data grid by
    /// replacing standard checkboxes with meaningful symbols. The symbols can be configured to suit the application's
    /// design or accessibility needs, and alignment options allow for precise control over how the symbols are
    /// positioned within the column. BoolSymbolDataGridColumnModel inherits sorting and width customization from its base
    /// class, making it suitable for advanced UIs that require clear, intuitive representation of binary states.</remarks>
    public class BoolSymbolDataGridColumnModel : DataGridColumnModel
    {
        #region Properties

        public required string Binding { get; init; }
        public string StringFormat { get; init; } = string.Empty;
        /// <summary>
        /// Defaults are icon glyphs, which only render with the icon font set on the column below.
        /// </summary>
        public string TrueSymbol { get; set; } = IconAttribute.GetIconUnicode(FontAwesomeIcon.Check);
        public string FalseSymbol { get; set; } = IconAttribute.GetIconUnicode(FontAwesomeIcon.Xmark);
        public ColumnHorizontalAlignment? HorizontalAlignment { get; init; } = null;
        public ColumnTextAlignment? TextAlignment { get; init; } = null;

        #endregion

        #region Overrides Methods

        public override DataGridColumn CreateColumn()
        {
            var converter = new BoolToSymbolConverter()
            {
                TrueSymbol = TrueSymbol,
                FalseSymbol = FalseSymbol
            };

            var binding = new Binding(Binding)
            {
                StringFormat = StringFormat,
                Converter = converter
            };

            // Loads the resource dictionary on every call and expects it to contain the FA6Light
            // font; a missing key makes the cast throw.
            var resourcesUri = new Uri("pack://application:,,,/Shared.Wpf;component/Themes/Generic.xaml");
            var resources = new ResourceDictionary() { Source = resourcesUri };
            var column = new DataGridTextColumn()
            {
                Header = Header,
                Binding = binding,
                Width = ConvertToDataGridLength(Width),
                CanUserSort = IsSortable,
                FontFamily = (FontFamily)resources["FA6Light"],
                SortMemberPath = SortMemberPath
            };

            var style = new Style(typeof(TextBlock));
            // horizontal
            if (HorizontalAlignment != null)
            {
                style.Setters.Add(new Setter(
                    FrameworkElement.HorizontalAlignmentProperty,
                    Map((ColumnHorizontalAlignment)HorizontalAlignment)));
            }
            // text
            if (TextAlignment != null)
            {
                style.Setters.Add(new Setter(
                    TextBlock.TextAlignmentProperty,
                    Map((ColumnTextAlignment)TextAlignment)));
            }
            //apply style
            column.ElementStyle = style;
            return column;
        }

        #endregion
    }

    /// <summary>
    /// Represents a column in a WPF DataGrid that displays a colored status indicator based on a bound Boolean value.
    /// </summary>
    /// <remarks>Use StatusIndicatorDataGridColumnModel to visually communicate the state of a Boolean
    /// property in a DataGrid, such as connection status or availability, by displaying a configurable circular indicator.
    /// The appearance of the indicator can be customized using the provided brush and size properties. This column is
    /// typically used when you want to present simple yes/no or status information in a compact, visually intuitive
    /// format within a tabular data display.</remarks>
    public class StatusIndicatorDataGridColumnModel : DataGridColumnModel
    {
        #region Properties

        public required string Binding { get; init; }
        /// <summary>
        /// Used for true; any non-bool value, including null, gets DisconnectedBrush.
        /// </summary>
        public Brush ConnectedBrush { get; set; } = Brushes.Green;
        public Brush DisconnectedBrush { get; set; } = Brushes.Red;
        public double IndicatorSize { get; set; } = 12;

        #endregion

        #region Overrides Methods

        public override DataGridColumn CreateColumn()
        {
            var column = new DataGridTemplateColumn()
            {
                Header = Header,
                Width = ConvertToDataGridLength(Width),
                CanUserSort = IsSortable,
                SortMemberPath = SortMemberPath,
                CellTemplate = CreateCellTemplate()
            };
            return column;
        }

        #endregion

        #region Utils Methods

        /// <summary>
        /// Builds a fixed-size circle whose fill comes from the bound value through
        /// BooleanToBrushConverter.
        /// </summary>
        private DataTemplate CreateCellTemplate()
        {
            var ellipseFactory = new FrameworkElementFactory(typeof(Ellipse));
            // size
            ellipseFactory.SetValue(FrameworkElement.WidthProperty, IndicatorSize);
            ellipseFactory.SetValue(FrameworkElement.HeightProperty, IndicatorSize);
            // bind color
            var binding = new Binding(Binding)
            {
                Converter = new BooleanToBrushConverter()
                {
                    TrueBrush = ConnectedBrush,
                    FalseBrush = DisconnectedBrush
                }
            };
            ellipseFactory.SetBinding(Shape.FillProperty, binding);
            var template = new DataTemplate() { VisualTree = ellipseFactory };
            return template;
        }

        #endregion
    }

    public class BooleanToBrushConverter : IValueConverter
    {
        public Brush TrueBrush { get; set; } = Brushes.Green;
        public Brush FalseBrush { get; set; } = Brushes.Red;

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only a boxed true gives TrueBrush; false, null and other types all give FalseBrush.
            return (value is bool b && b)
                ? TrueBrush
                : FalseBrush;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The indicator is display-only, so conversion back is refused.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Represents a data grid column that displays a dropdown list of selectable items for each row.
    /// </summary>
    /// <remarks>Use ComboBoxDataGridColumnModel to present users with a set of predefined choices in a data
    /// grid. You must specify the data source and bindings for both display and selection, enabling flexible scenarios
    /// such as enumerations or related object collections. This column type is suitable for use with editable grids,
    /// where users can select from a predefined set of values for each row. All properties must be set before using the
    /// column in a data grid.</remarks>
    public class ComboBoxDataGridColumnModel : DataGridColumnModel
    {
        #region Properties

        /// <summary>
        /// Shared by every row; all five properties are required, and both selection bindings are
        /// created even when only one is needed.
        /// </summary>
        public required IEnumerable ItemsSource { get; set; }
        public required string DisplayMemberPath { get; set; }
        public required string SelectedItemBinding { get; set; }
        public required string SelectedValuePath { get; set; }
        public required string SelectedValueBinding { get; set; }

        #endregion

        #region Overrides Methods

        public override DataGridColumn CreateColumn()
        {
            var column = new DataGridComboBoxColumn()
            {
                Header = Header,
                ItemsSource = ItemsSource,
                DisplayMemberPath = DisplayMemberPath,
                SelectedItemBinding = new Binding(SelectedItemBinding),
                SelectedValuePath = SelectedValuePath,
                SelectedValueBinding = new Binding(SelectedValueBinding),
                Width = ConvertToDataGridLength(Width),
                CanUserSort = IsSortable,
                SortMemberPath = SortMemberPath
            };

            return column;
        }

        #endregion
    }

    /// <summary>
    /// Represents a column model for displaying a badge or chip-like element in a DataGrid, with configurable background, 
    /// foreground, corner radius, padding, and font weight.
    /// </summary>
    /// <remarks>Use BadgeDataGridColumnModel to present values as a colored, rounded badge within a WPF
    /// DataGrid column. This is useful for visually emphasizing statuses, categories, or other key information at a
    /// glance. All visual properties can be customized to fit your application's theme or requirements.</remarks>
    public class BadgeDataGridColumnModel : DataGridColumnModel
    {
        #region Properties

        public required string Binding { get; init; }
        public string StringFormat { get; init; } = string.Empty;
        /// <summary>
        /// A binding path to a brush on the row item; blank gives a red badge.
        /// </summary>
        public string Background { get; init; } = string.Empty;
        /// <summary>
        /// A color literal parsed once, not a binding; an unparsable string throws when the column
        /// is created.
        /// </summary>
        public string Foreground { get; init; } = string.Empty;
        /// <summary>
        /// A font weight name such as "Bold"; an unknown name throws when the column is created.
        /// </summary>
        public string FontWeight { get; set; } = string.Empty;
        public CornerRadius CornerRadius { get; set; } = new CornerRadius(10);
        public Thickness Padding { get; set; } = new Thickness(8, 2, 8, 2);
        public double MinWidth { get; set; } = 20;

        #endregion

        #region Overrides Methods

        public override DataGridColumn CreateColumn()
        {
            // This binding is built and thrown away; the cell text uses a plain Binding on the
            // path, so StringFormat has no effect on the badge.
            var _ = new Binding(Binding)
            {
                StringFormat = StringFormat,
            };

            var column = new DataGridTemplateColumn()
            {
                Header = Header,
                Width = ConvertToDataGridLength(Width),
                CanUserSort = IsSortable,
                SortMemberPath = SortMemberPath,
                CellTemplate = CreateCellTemplate()
            };

            return column;
        }

        #endregion

        #region Utils Methods

        private DataTemplate CreateCellTemplate()
        {
            var borderFactory = new FrameworkElementFactory(typeof(Border));
            // aesthetics
            borderFactory.SetValue(Border.PaddingProperty, Padding);
            borderFactory.SetValue(Border.CornerRadiusProperty, CornerRadius);
            borderFactory.SetValue(FrameworkElement.MinWidthProperty, MinWidth);
            // alignments
            borderFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            borderFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            // background
            if (!string.IsNullOrWhiteSpace(Background))
            {
                var bgBinding = new Binding(Background);
                borderFactory.SetBinding(Border.BackgroundProperty, bgBinding);
            }
            else
            {
                borderFactory.SetValue(Border.BackgroundProperty, Brushes.Red);
            }
            // text
            var textFactory = new FrameworkElementFactory(typeof(TextBlock));
            textFactory.SetBinding(TextBlock.TextProperty, new Binding(Binding));
            textFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            textFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            textFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            // foreground
            if (!string.IsNullOrWhiteSpace(Foreground))
            {
                textFactory.SetValue(
                    TextBlock.ForegroundProperty,
                    new SolidColorBrush((Color)ColorConverter.ConvertFromString(Foreground))
                );
            }
            // bold text
            if (!string.IsNullOrWhiteSpace(FontWeight))
            {
                textFactory.SetValue(
                    TextBlock.FontWeightProperty,
                    new FontWeightConverter().ConvertFromString(FontWeight)
                );
            }
            // add visual tree
            borderFactory.AppendChild(textFactory);
            // create template
            var template = new DataTemplate() { VisualTree = borderFactory };
            return template;
        }

        #endregion
    }
}
