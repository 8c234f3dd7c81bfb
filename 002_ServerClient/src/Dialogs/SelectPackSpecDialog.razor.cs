/*
 * Lets the user pick one packing specification from the list the caller supplies, or explicitly
 * none, and closes with that pick. The select is bound to selectedPackSpec: OnInitialized seeds it
 * from the list and ValueChanged overwrites it on each choice. Confirm then hands the field to the
 * caller as the result. The specifications come only from the PackSpecs parameter and are not
 * loaded by this component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Server.Client.Dialogs;

public class SelectPackSpecDialog : ComponentBase
{
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = default!;

    [Inject]
    private IEntityEventStore entityEventStore { get; set; } = default!;

    [Inject]
    private ISnackbar snackbar { get; set; } = default!;

    [Inject]
    private ITerminalService terminalService { get; set; } = default!;

    [Inject]
    private LayoutService layoutService { get; set; } = default!;

    /// <summary>
    /// The caller is expected to fill this. With the default empty list, the select offers only the
    /// no-specification entry.
    /// </summary>
    [Parameter]
    public List<PackSpec> PackSpecs { get; set; } = new();

    /// <summary>
    /// Null stands for no specification, whether the user picked the first item or the list was
    /// empty.
    /// </summary>
    PackSpec? selectedPackSpec;

    protected override void OnInitialized()
    {
        // Preselects the first spec; with an empty list this stays null and Confirm returns a null
        // result.
        selectedPackSpec = PackSpecs.FirstOrDefault();
    }

    void Confirm()
    {
        // Choosing the "[Sem Especificação]" entry sets the selection to null, so Confirm closes
        // with a null result to signal that no specification was chosen.
        MudDialog.Close(DialogResult.Ok(selectedPackSpec));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin:10px; background-color: #1F2937; color: #E5E7EB !important");
        builder.AddComponentParameter(3, "ContentClass", "d-flex justify-center");
        builder.AddAttribute(4, "DialogContent", (RenderFragment)(content =>
        {
            // The select compares its Value with each item's Value to show the current choice. The
            // preselected spec is one of the instances taken from PackSpecs, so it matches its own
            // item below.
            content.OpenComponent<MudSelect<PackSpec>>(5);
            content.AddComponentParameter(6, "Label", "Especificação de Embalamento");
            content.AddComponentParameter(7, "Style", "color: white");
            content.AddComponentParameter(8, "Value", selectedPackSpec);
            content.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<PackSpec>(this, value => selectedPackSpec = value));
            content.AddAttribute(10, "ChildContent", (RenderFragment)(items =>
            {
                // This item carries a null value, so the user can return to no specification even
                // when the list has entries. It is rendered before the loop, which keeps it at the
                // head of the list.
                items.OpenComponent<MudSelectItem<PackSpec>>(11);
                items.AddComponentParameter(12, "Style", "color: white");
                items.AddComponentParameter(13, "Value", null);
                items.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(15, "[Sem Especificação]")));
                items.CloseComponent();

                // Every iteration reuses sequence numbers 16 to 20. Blazor diffs repeated items by
                // these fixed numbers, so they must stay constant literals and must not be
                // computed per item.
                foreach (var packSpec in PackSpecs)
                {
                    items.OpenComponent<MudSelectItem<PackSpec>>(16);
                    items.AddComponentParameter(17, "Style", "color: white");
                    items.AddComponentParameter(18, "Value", packSpec);
                    // The foreach variable is a fresh one on each iteration, so each item's text
                    // lambda shows its own spec's name.
                    items.AddAttribute(19, "ChildContent", (RenderFragment)(text => text.AddContent(20, packSpec.Name)));
                    items.CloseComponent();
                }
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(21, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(22);
            actions.AddComponentParameter(23, "Style", "background-color: #374151; color: #E5E7EB; margin: 0 auto");
            actions.AddComponentParameter(24, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(25, "ChildContent", (RenderFragment)(text => text.AddContent(26, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
