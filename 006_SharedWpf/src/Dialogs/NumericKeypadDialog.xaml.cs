using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Dialogs;

/// <summary>
/// Touch keypad for numbers. It starts with the given text; OK closes it with DialogResult true
/// and the edited text in Result, Cancel leaves Result null.
/// </summary>
public partial class NumericKeypadDialog : Window
{
    public string? Result { get; private set; }

    public NumericKeypadDialog(string? text, string? title)
    {
        InitializeComponent();
        Title = title ?? string.Empty;
        InputTextBox.Text = text ?? string.Empty;
        DecimalSeparatorButton.Content = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        Loaded += (_, _) =>
        {
            InputTextBox.Focus();
            InputTextBox.CaretIndex = InputTextBox.Text.Length;
        };
    }

    private void Key_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Content: string key })
            InputTextBox.AppendText(key);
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
