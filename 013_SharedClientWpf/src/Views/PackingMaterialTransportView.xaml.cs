/*
 * Feeds typed and pasted text to the view model, a SupplierReceiptViewModel resolved from the
 * service locator. Typed characters are buffered until a carriage return arrives, while a paste is
 * forwarded whole.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Interfaces;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Shared.Client.Wpf.Views;

public partial class PackingMaterialTransportView : UserControl
{
    public PackingMaterialTransportView()
    {
        InitializeComponent();

        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        var vm = ServiceLocator.GetRequiredService<SupplierReceiptViewModel>();
        DataContext = vm;
        Loaded += async (_, _) => await vm.EnsureInitializedAsync();

        PreviewTextInput += OnPreviewTextInput;
    }
    private string _buffer = string.Empty;

    private async void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Only the text buffered before this chunk is sent. For example, inputs "A", "B", "\r"
        // send "AB", and the buffer is reset once the handler finishes.
        if (e.Text.EndsWith('\r'))
        {
            await ParseText(_buffer);
            _buffer = string.Empty;
        }
        else
        {
            _buffer += e.Text;
        }

        // Every chunk is marked handled, so typed text never reaches child controls.
        e.Handled = true;
    }

    public async void OnPaste(object sender, ExecutedRoutedEventArgs e)
    {
        if (Clipboard.ContainsText())
        {
            string text = Clipboard.GetText();
            await ParseText(text);
        }
        e.Handled = true;
    }

    private async Task ParseText(string text)
    {
        // Does nothing when the data context does not implement ITextInputHandler.
        if (DataContext is ITextInputHandler handler)
            await handler.HandleTextInputAsync(text);
    }
}
