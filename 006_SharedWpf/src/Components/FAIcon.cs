/*
 * Shows a FontAwesome glyph as text: whenever Icon changes, the enum value is mapped through
 * IconAttribute.GetIconUnicode and the result is written to Text.
 */
using Shared.Ui.Attributes;
using Shared.Ui.Enums;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Components;

public class FAIcon : TextBlock
{
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(nameof(Icon), typeof(FontAwesomeIcon), typeof(FAIcon),
            new PropertyMetadata(default(FontAwesomeIcon), OnIconChanged));

    static FAIcon()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(FAIcon), new FrameworkPropertyMetadata(typeof(FAIcon)));
    }

    public FontAwesomeIcon Icon
    {
        get => (FontAwesomeIcon)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        FAIcon fontAwesomeElement = (FAIcon)d;
        FontAwesomeIcon iconEnum = (FontAwesomeIcon)e.NewValue;
        fontAwesomeElement.Text = IconAttribute.GetIconUnicode(iconEnum);
    }

    public FAIcon()
    {
        // The change callback does not run for the default value, so Text is filled here for the
        // default icon.
        Text = IconAttribute.GetIconUnicode(Icon);
    }
}
