using System;
using System.Globalization;
using System.Windows.Data;

namespace Shared.Wpf.Converters;

/// <summary>
/// Shows a bool as one of two symbols; a value that is not a bool, such as null, shows nothing.
/// </summary>
public class BoolToSymbolConverter : IValueConverter
{
    public string TrueSymbol { get; set; } = string.Empty;
    public string FalseSymbol { get; set; } = string.Empty;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is bool b
            ? (b ? TrueSymbol : FalseSymbol)
            : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The symbol column is display-only.
        throw new NotSupportedException();
    }
}
