// Stand-in for Notification.Wpf, which no registry here serves: a panel that lists the notifications sent to its name.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Notification.Wpf.Controls;

/// <summary>
/// A panel at the bottom right that is listed in Open while it is loaded; Add stacks a coloured
/// card, and a timer removes that card after five seconds.
/// </summary>
public class NotificationArea : ItemsControl
{
    internal static readonly List<NotificationArea> Open = new();

    public NotificationArea()
    {
        HorizontalAlignment = HorizontalAlignment.Right;
        VerticalAlignment = VerticalAlignment.Bottom;
        Loaded += (_, _) => Open.Add(this);
        Unloaded += (_, _) => Open.Remove(this);
    }

    /// <summary>Shows a card with the title and message for five seconds.</summary>
    internal void Add(string title, string message, NotificationType type)
    {
        var text = new StackPanel();
        if (!string.IsNullOrEmpty(title))
            text.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.Bold, Foreground = Brushes.White });
        text.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Foreground = Brushes.White });
        var card = new Border
        {
            Background = type switch
            {
                NotificationType.Success => Brushes.SeaGreen,
                NotificationType.Warning => Brushes.DarkOrange,
                NotificationType.Error => Brushes.Firebrick,
                _ => Brushes.SteelBlue,
            },
            Padding = new Thickness(12, 8, 12, 8),
            Margin = new Thickness(8),
            MaxWidth = 350,
            Child = text,
        };
        Items.Add(card);
        var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
        timer.Tick += (_, _) =>
        {
            timer.Stop();
            Items.Remove(card);
        };
        timer.Start();
    }
}
