using Notification.Wpf;
using Shared.Client.Interfaces;

namespace Backoffice.Services;

/// <summary>
/// Shows toasts in the NotificationArea named by area (the first open area when no name is given).
/// </summary>
public class WpfToastManager : IToastManager
{
    private readonly NotificationManager _notificationManager = new();

    public void Show(string message, string title = "", string area = "")
        => _notificationManager.Show(title, message, NotificationType.Information, area);

    public void ShowError(string message, string title = "", string area = "")
        => _notificationManager.Show(title, message, NotificationType.Error, area);

    public void ShowWarning(string message, string title = "", string area = "")
        => _notificationManager.Show(title, message, NotificationType.Warning, area);
}
