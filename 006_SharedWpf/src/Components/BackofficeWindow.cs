namespace Shared.Wpf.Components;

/// <summary>
/// Base of the back-office windows and dialogs. They keep the application's own styles, so no
/// theme dictionary is merged.
/// </summary>
public class BackofficeWindow : ThemedWindow
{
    protected override Uri? ThemeUri => null;
}
