/*
 * Reads a scanned GS1 barcode from keyboard text input or from the clipboard and shows its
 * human-readable interpretation in the bound Text property. Typed characters build up in a buffer
 * until a carriage return arrives, and then the buffer is parsed. Pasted text is parsed at once.
 * Parsing feeds GS1Encoder a '^'-prefixed string with group separators replaced by '^'. Any error
 * is shown in a dialog and then closes the window.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.DI.Infrastructure;
using Shared.Libs;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System.Windows;
using System.Windows.Input;

namespace Backoffice.UI.Views;

[ObservableObject]
public partial class GS1BarcodeWindow : BackofficeWindow
{
    private readonly IMessageDialogService _messageDialogService;

    /// <summary>
    /// Holds the characters received since the last carriage return. It is emptied after each
    /// parse.
    /// </summary>
    private string buffer = string.Empty;

    [ObservableProperty]
    public string text = "Leia o codigo barras";

    public GS1BarcodeWindow()
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

        InitializeComponent();
        DataContext = this;

        PreviewTextInput += OnPreviewTextInput;
    }

    private async void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Any characters that arrive in the same event before the '\r' are not added to the
        // buffer.
        if (e.Text.EndsWith('\r'))
        {
            await ParseText(buffer);
            buffer = string.Empty;
        }
        else
            buffer += e.Text;

        // Marking the event handled keeps scanned characters from reaching any focused input
        // control.
        e.Handled = true;
    }

    public async void OnPaste(object sender, ExecutedRoutedEventArgs e)
    {
        if (Clipboard.ContainsText())
        {
            string clipboardText = Clipboard.GetText();
            await ParseText(clipboardText);
        }

        e.Handled = true;
    }

    private async Task ParseText(string text)
    {
        try
        {
            Text = string.Empty;

            string text2 = "^" + text.Replace('\u001D', '^');

            GS1Encoder parsedBarcode = new();
            // With requisite-AI validation off, data that lacks associated AIs still parses.
            parsedBarcode.SetValidationEnabled(GS1Encoder.Validation.RequisiteAIs, enable: false);
            parsedBarcode.IncludeDataTitlesInHRI = true;
            parsedBarcode.DataStr = text2;

            // Each HRI entry goes on its own line and carries its data title.
            foreach (string item in parsedBarcode.HRI)
                Text = Text + item + Environment.NewLine;

            await Task.CompletedTask;
        }
        catch (Exception ex)
        {
            // The message of the innermost exception is the one shown.
            while (ex.InnerException != null)
                ex = ex.InnerException;

            _messageDialogService.Show("Erro: " + ex.Message);
            Close();
        }
    }
}
