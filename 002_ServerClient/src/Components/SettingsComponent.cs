using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Server.Client.Components;

/// <summary>
/// Panel shown above a page's content: a field to type a barcode by hand (each key is handed to
/// the page with the field's text, so the page acts on Enter) and the terminal settings button.
/// </summary>
public class SettingsComponent : ComponentBase
{
    [Parameter]
    public EventCallback<(KeyboardEventArgs, string)> OnBarcodeKeyDown { get; set; }

    [Parameter]
    public EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>The text in the barcode field; a page clears it once the barcode was processed.</summary>
    public string BarcodeText
    {
        get => _barcodeText;
        set
        {
            _barcodeText = value;
            StateHasChanged();
        }
    }

    private string _barcodeText = string.Empty;

    private async Task HandleKeyDown(KeyboardEventArgs e)
    {
        await OnBarcodeKeyDown.InvokeAsync((e, _barcodeText));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex align-center p-2");
        builder.AddAttribute(2, "style", "background:#1F2937; color: #E5E7EB");

        builder.OpenComponent<MudTextField<string>>(3);
        builder.AddComponentParameter(4, "Label", "Código de Barras");
        builder.AddComponentParameter(5, "Value", _barcodeText);
        builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _barcodeText = value ?? string.Empty));
        // Immediate keeps the text current on every key, so Enter hands on what was typed.
        builder.AddComponentParameter(7, "Immediate", true);
        builder.AddComponentParameter(8, "AutoFocus", true);
        builder.AddComponentParameter(9, "Class", "flex-grow-1 mt-0");
        builder.AddComponentParameter(10, "OnKeyDown", EventCallback.Factory.Create<KeyboardEventArgs>(this, HandleKeyDown));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(11);
        builder.AddComponentParameter(12, "Class", "rounded-0 ml-2");
        builder.AddComponentParameter(13, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddComponentParameter(14, "OnClick", OnTerminalSettingsClick);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(icon => icon.AddMarkupContent(16, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();

        builder.CloseElement();
    }
}
