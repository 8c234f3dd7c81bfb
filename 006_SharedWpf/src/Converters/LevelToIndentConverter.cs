using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Shared.Wpf.Converters;

/// <summary>
/// Turns a tree depth into a left margin, so the rows of a TreeDataGrid are indented by level.
/// </summary>
public class LevelToIndentConverter : IValueConverter
{
    public double IndentSize { get; set; } = 16;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var level = value is int i ? i : 0;
        return new Thickness(level * IndentSize, 0, 0, 0);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
