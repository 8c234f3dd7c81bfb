/*
 * Shows a modal prompt for a decimal quantity and closes with the number the user entered. The
 * text field writes each edit into Quantity through ValueChanged, so Confirm returns whatever was
 * last typed. When Cancelable is set, a second button cancels the dialog instead and returns no
 * data. Both buttons act through the cascaded dialog instance, which is set when the component is
 * shown by the MudBlazor dialog service.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Interfaces;

namespace Server.Client.Dialogs;

public class QuantityDialog : ComponentBase
{
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = default!;

    /// <summary>
    /// Starts at 1 unless the caller passes another value. The field then edits this same property,
    /// so the caller's value is replaced as the user types.
    /// </summary>
    [Parameter]
    public decimal Quantity { get; set; } = 1;

    [Parameter]
    public bool Cancelable { get; set; } = false;

    /// <summary>
    /// The result carries the decimal as its data. For example, typing 2.5 and pressing Confirmar
    /// closes the dialog with 2.5.
    /// </summary>
    void Confirm() => MudDialog.Close(DialogResult.Ok(Quantity));

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTextField<decimal>>(3);
            // Selects the whole text on focus, so typing replaces the default 1 instead of being
            // appended to it.
            content.AddAttribute(4, "onfocus", "this.select()");
            content.AddComponentParameter(5, "AutoFocus", true);
            content.AddComponentParameter(6, "Label", "Quantidade");
            content.AddComponentParameter(7, "Value", Quantity);
            // Without this callback the field would still display edits, but Quantity, and so the
            // confirmed value, would keep its initial number.
            content.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<decimal>(this, value => Quantity = value));
            content.CloseComponent();
        }));
        builder.AddAttribute(9, "DialogActions", (RenderFragment)(actions =>
        {
            // When this is false, the confirm button is the only action rendered.
            if (Cancelable)
            {
                actions.OpenComponent<MudButton>(10);
                actions.AddComponentParameter(11, "Color", Color.Secondary);
                actions.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
                actions.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, "Cancelar")));
                actions.CloseComponent();
            }

            actions.OpenComponent<MudButton>(15);
            actions.AddComponentParameter(16, "Color", Color.Primary);
            actions.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(18, "ChildContent", (RenderFragment)(text => text.AddContent(19, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
