// Stand-in for the BusyIndicator package, which no registry here serves: the running bar the busy mask shows.
using System.Windows;
using System.Windows.Controls;

namespace Wpf.BusyIndicator.ProgressIndicators;

public class BarIndicator : ProgressBar
{
    public BarIndicator()
    {
        IsIndeterminate = true;
        Width = 200;
        Height = 8;
        HorizontalAlignment = HorizontalAlignment.Center;
        VerticalAlignment = VerticalAlignment.Center;
    }
}
