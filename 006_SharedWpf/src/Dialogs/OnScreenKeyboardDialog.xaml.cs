using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Dialogs;

/// <summary>
/// Touch keyboard for free text. It starts with the given text; OK closes it with DialogResult
/// true and the edited text in Result, Cancel leaves Result null. The caps key types letters in
/// upper case while it is down.
/// </summary>
public partial class OnScreenKeyboardDialog : Window
{
    public string? Result { get; private set; }

    public OnScreenKeyboardDialog(string? text, string? title)
    {
        InitializeComponent();
        Title = title ?? string.Empty;
        InputTextBox.Text = text ?? string.Empty;
        Loaded += (_, _) =>
        {
            InputTextBox.Focus();
            InputTextBox.CaretIndex = InputTextBox.Text.Length;
        };
    }

    private void Key_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Content: string key })
            return;

        InputTextBox.AppendText(CapsToggle.IsChecked == true ? key.ToUpperInvariant() : key);
    }

    private void Backspace_Click(object sender, RoutedEventArgs e)
    {
        var text = InputTextBox.Text;
        if (text.Length > 0)
            InputTextBox.Text = text[..^1];
    }

    private void Clear_Click(object sender, RoutedEventArgs e)
    {
        InputTextBox.Clear();
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        Result = InputTextBox.Text;
        DialogResult = true;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }
}
