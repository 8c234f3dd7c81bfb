using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Shared.DI.Infrastructure;
using Shared.Wpf.Managers;

namespace Shared.Wpf.Components;

/// <summary>
/// Base of the touch-terminal windows. It takes the industry theme and collects the text that a
/// keyboard-wedge scanner types while no editable text box has focus; the Enter key that ends a
/// scan hands the collected text to ParseTextAsync.
/// </summary>
public class BaseTerminalWindow : ThemedWindow
{
    private readonly StringBuilder _inputBuffer = new();

    protected override Uri? ThemeUri => new("pack://application:,,,/Shared.Wpf;component/Themes/IndustryTheme.xaml");

    /// <summary>
    /// Hands the scanned text to the handler set on the terminal interface manager. Dialogs
    /// override this to send it to their own view model.
    /// </summary>
    protected virtual Task ParseTextAsync(string text)
    {
        var terminalInterfaceManager = ServiceLocator.GetRequiredService<TerminalInterfaceManager>();
        return terminalInterfaceManager.InputReceivedAsync?.Invoke(text) ?? Task.CompletedTask;
    }

    protected override void OnPreviewTextInput(TextCompositionEventArgs e)
    {
        base.OnPreviewTextInput(e);

        // Typing into an editable text box stays there.
        if (IsEditableTextFocused())
            return;

        // Enter arrives as a key, not as text; other control characters are not part of a scan.
        foreach (var c in e.Text)
        {
            if (!char.IsControl(c))
                _inputBuffer.Append(c);
        }
    }

    protected override async void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);

        if (e.Key is not (Key.Enter or Key.Return) || _inputBuffer.Length == 0)
            return;

        // The Enter that ends a scan does not also press the focused button.
        e.Handled = true;

        var text = _inputBuffer.ToString();
        _inputBuffer.Clear();

        await ParseTextAsync(text);
    }

    private static bool IsEditableTextFocused()
    {
        return Keyboard.FocusedElement switch
        {
            TextBoxBase textBox => !textBox.IsReadOnly,
            PasswordBox => true,
            _ => false
        };
    }
}
