/*
 * A MudBlazor dialog, built directly in C#, that shows a product and destination location as
 * disabled text fields and lets the user enter a quantity to return as the dialog's result.
 * BuildRenderTree composes the title, a three-row grid and the action buttons. The numeric field
 * writes every edit back into Quantity and hands its component reference to QuantityField, which
 * the Enter-key handler then uses. Confirm closes the cascaded dialog instance with Quantity as an
 * Ok result. After each render, a null DestinationLocation shows an error box and closes the
 * dialog.
 */
using System.Globalization;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using Shared.Common.Entities;

namespace Server.Client.Dialogs;

/// <summary>
/// Diálogo para indicar quantidade a gravar aos devolver ao armazém.
/// </summary>
public class ProductionMovementDialog : ComponentBase
{
    /// <summary>
    /// Assigned by the reference capture during rendering, so it stays null until the first render
    /// has finished; OnQuantityKeyDown depends on it being set by then.
    /// </summary>
    private MudNumericField<decimal> QuantityField = null!;

    /// <summary>
    /// Dialog
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = null!;

    /// <summary>
    /// Needed only to show the message box when a required parameter is missing.
    /// </summary>
    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    /// <summary>
    /// Produto em causa.
    /// </summary>
    [Parameter]
    public required Product Product { get; set; }

    /// <summary>
    /// Localização de origem.
    /// </summary>
    [Parameter]
    public required Location OriginLocation { get; set; }

    /// <summary>
    /// Localização de destino.
    /// </summary>
    [Parameter]
    public required Location DestinationLocation { get; set; }

    /// <summary>
    /// Quantidade a movimentar.
    /// </summary>
    [Parameter]
    public decimal Quantity { get; set; } = 1;

    /// <summary>
    /// Indica se a janela pode ser cancelada.
    /// </summary>
    [Parameter]
    public bool Cancelable { get; set; }

    /// <summary>
    /// Sequence numbers are literal constants tied to source position so the renderer's diff can
    /// match frames across renders; they must not be computed, and gaps such as 19 or 29 are
    /// harmless.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        // Asks MudDialog to put focus on its first focusable child when it opens.
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Typo", Typo.h6);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, "Devolver ao Armazém")));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudGrid>(8);
            content.AddAttribute(9, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(10);
                grid.AddComponentParameter(11, "xs", 12);
                grid.AddAttribute(12, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudTextField<string>>(13);
                    item.AddComponentParameter(14, "ReadOnly", true);
                    item.AddComponentParameter(15, "Disabled", true);
                    item.AddComponentParameter(16, "Label", "Produto");
                    item.AddComponentParameter(17, "Value", Product.Name);
                    // Any change is written into the Name of the Product object the caller passed
                    // in, but ReadOnly and Disabled keep the user from editing this field.
                    item.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { Product.Name = value; }));
                    item.CloseComponent();
                }));
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(20);
                grid.AddComponentParameter(21, "xs", 12);
                grid.AddAttribute(22, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudTextField<string>>(23);
                    item.AddComponentParameter(24, "ReadOnly", true);
                    item.AddComponentParameter(25, "Disabled", true);
                    item.AddComponentParameter(26, "Label", "Armazem Destino");
                    item.AddComponentParameter(27, "Value", DestinationLocation.Name);
                    item.AddComponentParameter(28, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { DestinationLocation.Name = value; }));
                    item.CloseComponent();
                }));
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(30);
                grid.AddComponentParameter(31, "xs", 12);
                grid.AddAttribute(32, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudNumericField<decimal>>(33);
                    // Selecting the whole text on focus lets typing replace the default of 1
                    // instead of appending to it.
                    item.AddAttribute(34, "onfocus", "this.select()");
                    item.AddComponentParameter(35, "Variant", Variant.Text);
                    // Shows up to six decimals without trailing zeros, so 2.500000 is displayed as
                    // 2.5. The invariant culture makes the dot the decimal separator whatever the
                    // browser's culture is.
                    item.AddComponentParameter(36, "Format", "0.######");
                    item.AddComponentParameter(37, "Culture", CultureInfo.InvariantCulture);
                    item.AddComponentParameter(38, "HideSpinButtons", true);
                    item.AddComponentParameter(39, "Label", "Quantidade");
                    // Pushes each keystroke into Quantity through ValueChanged, so Quantity
                    // already holds the typed value when Confirm runs, even if the field never
                    // lost focus.
                    item.AddComponentParameter(40, "Immediate", true);
                    item.AddComponentParameter(41, "OnKeyDown", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnQuantityKeyDown));
                    item.AddComponentParameter(42, "Value", Quantity);
                    item.AddComponentParameter(43, "ValueChanged", EventCallback.Factory.Create<decimal>(this, (decimal value) => { Quantity = value; }));
                    item.AddComponentReferenceCapture(44, reference => QuantityField = (MudNumericField<decimal>)reference);
                    item.CloseComponent();
                }));
                grid.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(45, "DialogActions", (RenderFragment)(actions =>
        {
            // When Cancelable is false, only the Confirm button is rendered.
            if (Cancelable)
            {
                actions.OpenComponent<MudButton>(46);
                actions.AddComponentParameter(47, "Color", Color.Secondary);
                actions.AddComponentParameter(48, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
                actions.AddAttribute(49, "ChildContent", (RenderFragment)(text => text.AddContent(50, "Cancelar")));
                actions.CloseComponent();
            }
            actions.OpenComponent<MudButton>(51);
            actions.AddComponentParameter(52, "Color", Color.Primary);
            actions.AddComponentParameter(53, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(54, "ChildContent", (RenderFragment)(text => text.AddContent(55, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Valida parâmetros obrigatórios *após o render* e fecha o diálogo se houver erro.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // firstRender is not checked, so this test runs after every render, not just the first.
        if (DestinationLocation is null)
        {
            await DialogService.ShowMessageBoxAsync("Erro", "Parâmetro obrigatório ausente.");
            MudDialog.Close();
        }
    }

    private async Task OnQuantityKeyDown(KeyboardEventArgs args)
    {
        // Enter only blurs the field so the typed value is committed. It does not confirm the
        // dialog.
        if (args.Key == "Enter")
        {
            await QuantityField.BlurAsync();
        }
    }

    private void Confirm()
    {
        // Quantity is passed on unchanged, including zero or negative values. The caller gets it
        // as the result's Data and must cast it back to decimal.
        MudDialog.Close(DialogResult.Ok(Quantity));
    }
}
