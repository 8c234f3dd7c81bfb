/*
 * Lets the user pick one product packaging from the list the caller supplies and closes with it.
 * selectedProductPackaging is seeded with the first entry and replaced by each choice in the
 * select, and Confirm returns it. Unlike the pack-spec picker, there is no empty entry, and
 * Confirm does nothing while the selection is null, so the dialog only closes with an actual
 * packaging.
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

public class SelectProductPackagingDialog : ComponentBase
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
    /// An empty list leaves the selection null, so the confirm button has no effect and the dialog
    /// stays open.
    /// </summary>
    [Parameter]
    public List<ProductPackaging> ProductPackagings { get; set; } = new();

    /// <summary>
    /// Holds one of the instances from ProductPackagings, or null when the list is empty.
    /// </summary>
    ProductPackaging? selectedProductPackaging;

    protected override void OnInitialized()
    {
        selectedProductPackaging = ProductPackagings.FirstOrDefault();
    }

    void Confirm()
    {
        // Covers the empty-list case: with nothing to return, the dialog stays open rather than
        // closing with a null result.
        if (selectedProductPackaging == null) return;

        MudDialog.Close(DialogResult.Ok(selectedProductPackaging));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin:10px; background-color: #1F2937; color: #E5E7EB !important");
        builder.AddComponentParameter(3, "ContentClass", "d-flex justify-center");
        builder.AddAttribute(4, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudSelect<ProductPackaging>>(5);
            content.AddComponentParameter(6, "Label", "Embalagem");
            content.AddComponentParameter(7, "Style", "color: white");
            // Because the seeded value is the same instance given to the first item, the select
            // shows that entry as chosen when the dialog opens.
            content.AddComponentParameter(8, "Value", selectedProductPackaging);
            content.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<ProductPackaging>(this, value => selectedProductPackaging = value));
            content.AddAttribute(10, "ChildContent", (RenderFragment)(items =>
            {
                // Each item reuses sequence numbers 11 to 15. These must stay fixed literals so
                // Blazor can diff the repeated items.
                foreach (var productPackaging in ProductPackagings)
                {
                    items.OpenComponent<MudSelectItem<ProductPackaging>>(11);
                    items.AddComponentParameter(12, "Style", "color: white");
                    items.AddComponentParameter(13, "Value", productPackaging);
                    // Each iteration captures its own productPackaging, so every item displays its
                    // own Name.
                    items.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(15, productPackaging.Name)));
                    items.CloseComponent();
                }
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(16, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(17);
            actions.AddComponentParameter(18, "Color", Color.Primary);
            actions.AddComponentParameter(19, "Style", "background-color: #374151; color: #E5E7EB; margin: 0 auto");
            actions.AddComponentParameter(20, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(21, "ChildContent", (RenderFragment)(text => text.AddContent(22, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
