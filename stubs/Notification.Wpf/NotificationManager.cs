// Stand-in for Notification.Wpf, which no registry here serves: sends a notification to the NotificationArea of the given name.
using System.Windows;
using Notification.Wpf.Controls;

namespace Notification.Wpf;

public enum NotificationType
{
    Information,
    Success,
    Warning,
    Error,
}

public class NotificationManager
{
    /// <summary>
    /// Shows the message in the loaded NotificationArea whose x:Name is areaName, or in the first
    /// loaded area when no name is given; with no such area it is shown nowhere.
    /// </summary>
    public void Show(string title, string message, NotificationType type, string areaName)
    {
        var dispatcher = Application.Current?.Dispatcher;
        if (dispatcher == null)
            return;
        dispatcher.Invoke(() =>
        {
            var area = NotificationArea.Open.FirstOrDefault(a => string.IsNullOrEmpty(areaName) || a.Name == areaName);
            area?.Add(title, message, type);
        });
    }
}
