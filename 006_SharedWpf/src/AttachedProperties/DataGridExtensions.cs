/*
 * Defines an attached boolean flag, IsRequired, that any DependencyObject can carry; nothing here
 * reads it or reacts when it changes.
 */
using System.Windows;

namespace Shared.Wpf.AttachedProperties;

public static class DataGridExtensions
{
    /// <summary>
    /// Defaults to false, so elements that never set it read as not required.
    /// </summary>
    public static readonly DependencyProperty IsRequiredProperty =
        DependencyProperty.RegisterAttached(
            "IsRequired",
            typeof(bool),
            typeof(DataGridExtensions),
            new PropertyMetadata(false));

    public static void SetIsRequired(DependencyObject obj, bool value)
        => obj.SetValue(IsRequiredProperty, value);

    public static bool GetIsRequired(DependencyObject obj)
        => (bool)obj.GetValue(IsRequiredProperty);
}
