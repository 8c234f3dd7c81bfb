// Stand-in for the BusyIndicator package, which no registry here serves: shows its content, covered by a veil and a spinner while IsBusy.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Wpf.BusyIndicator.ProgressIndicators;

namespace BusyIndicator;

/// <summary>
/// Shows the content under a half-transparent white border holding a running bar, and the border
/// shows only while IsBusy is true.
/// </summary>
public class BusyMask : ContentControl
{
    public static readonly DependencyProperty IsBusyProperty =
        DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(BusyMask), new PropertyMetadata(false));

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    public BusyMask()
    {
        var veil = new FrameworkElementFactory(typeof(Border));
        veil.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)));
        veil.SetBinding(VisibilityProperty, new Binding(nameof(IsBusy))
        {
            RelativeSource = RelativeSource.TemplatedParent,
            Converter = new BooleanToVisibilityConverter(),
        });
        veil.AppendChild(new FrameworkElementFactory(typeof(BarIndicator)));

        var root = new FrameworkElementFactory(typeof(Grid));
        root.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
        root.AppendChild(veil);
        Template = new ControlTemplate(typeof(BusyMask)) { VisualTree = root };
    }
}
