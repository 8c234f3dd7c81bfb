/*
 * Prompts for a new egg producer code and returns it only if it passes two checks. The text field
 * writes every change into EggProducerCode. Confirm runs Validate, which reports each failure as a
 * filled error snackbar and keeps the dialog open. The code must satisfy EggProducerCodeValidator,
 * and its first character must equal the EggProductionSystem parameter's Code. On success the
 * dialog closes with the code string as its result, while Cancelar cancels the dialog.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using Shared.Common.Entities;
using Shared.Common.Validators;

namespace Server.Client.Dialogs;

public class NewEggProducerCodeDialog : ComponentBase
{
    [Inject] private ISnackbar Snackbar { get; set; } = null!;

    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;

    /// <summary>
    /// Supplies the Code that the first character of the entered code must match.
    /// </summary>
    [Parameter] public EggProductionSystem EggProductionSystem { get; set; }

    private readonly EggProducerCodeValidator EggProducerCodeValidator = new();

    public string EggProducerCode { get; set; } = string.Empty;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddComponentParameter(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, "Novo Cod. Produtor")));
            title.CloseComponent();
        }));
        builder.AddComponentParameter(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(8);
            content.AddComponentParameter(9, "ChildContent", (RenderFragment)(text => text.AddContent(10, "Cod. Produtor")));
            content.CloseComponent();
            content.OpenComponent<MudTextField<string>>(12);
            content.AddComponentParameter(13, "AutoFocus", true);
            content.AddComponentParameter(14, "Value", EggProducerCode);
            // The receiver this causes a re-render after each edit, so the field shows the stored
            // value.
            content.AddComponentParameter(15, "ValueChanged", EventCallback.Factory.Create<string>(this, value => EggProducerCode = value));
            content.CloseComponent();
        }));
        builder.AddComponentParameter(16, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(17);
            actions.AddComponentParameter(18, "Color", Color.Secondary);
            // Uses Cancel, not Close, so the caller receives a cancelled result.
            actions.AddComponentParameter(19, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
            actions.AddComponentParameter(20, "ChildContent", (RenderFragment)(text => text.AddContent(21, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(23);
            actions.AddComponentParameter(24, "Color", Color.Primary);
            actions.AddComponentParameter(25, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddComponentParameter(26, "ChildContent", (RenderFragment)(text => text.AddContent(27, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The order matters: the validator runs first, and the slice [..1] in the second check would
    /// throw on an empty string. For example, with Code 1, an entry starting with "1" passes the
    /// second check and one starting with "2" fails it.
    /// </summary>
    private bool Validate()
    {
        if (!EggProducerCodeValidator.Validate(EggProducerCode))
        {
            Snackbar.Add("Cod. Produtor inválido ou vazio", Severity.Error, c =>
            {
                c.SnackbarVariant = Variant.Filled;
            });

            return false;
        }

        // Compares the text form of Code with only the first character of the entry.
        if (EggProductionSystem.Code.ToString() != EggProducerCode[..1])
        {
            Snackbar.Add("Cod. Produtor inválido - Modo de Produção incorreto", Severity.Error, c =>
            {
                c.SnackbarVariant = Variant.Filled;
            });

            return false;
        }

        return true;
    }

    private void Confirm()
    {
        if (!Validate())
        {
            return;
        }

        // The result data is the raw string as typed.
        MudDialog.Close(DialogResult.Ok(EggProducerCode));
    }
}
