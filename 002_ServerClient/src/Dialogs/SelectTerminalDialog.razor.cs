/*
 * Fetches terminals through the terminal service, lets the user choose one and closes with the
 * chosen terminal. OnInitializedAsync registers the change handler before it awaits the first
 * load. Both paths go through RefreshTerminals, which swaps in a new terminals list and requests a
 * re-render. The registration is kept in a field so Dispose can remove it when the dialog goes
 * away.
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

/// <summary>
/// Dialog that loads terminals of type "handheld" and returns the chosen one; the list reloads on
/// terminal change events while the dialog is open.
/// </summary>
public class SelectTerminalDialog : ComponentBase, IDisposable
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

    protected override async Task OnInitializedAsync()
    {
        // Reloads whenever terminals change so the list does not go stale while the dialog is
        // open. Dispose removes the handler.
        terminalsChangedRegistration = entityEventStore.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>(evt =>
        {
            RefreshTerminals();
            return;
        });

        // The load runs after the handler is registered, so a change that arrives during it still
        // triggers a refresh. Until the load completes, terminals is the empty list and the select
        // shows no items.
        await RefreshTerminals();
    }

    protected async Task RefreshTerminals()
    {
        // Replaces the whole list on each call. selectedTerminal is not touched, so a choice made
        // before a refresh keeps its value.
        terminals = await terminalService.GetByTerminalTypeCodeAsync("handheld");

        // Needed because the list can change outside a UI event, such as when the change handler
        // fires, and Blazor does not re-render on its own in that case.
        StateHasChanged();
    }

    /// <summary>
    /// Set in OnInitializedAsync and null until then. Dispose handles the null case through the
    /// null-conditional call.
    /// </summary>
    IDisposable? terminalsChangedRegistration;

    List<Terminal> terminals = new();
    /// <summary>
    /// Null until the user picks an entry, because nothing is preselected here, unlike the
    /// packaging and pack-spec pickers.
    /// </summary>
    Terminal? selectedTerminal;

    void Confirm()
    {
        // With no selection the click is ignored and the dialog stays open.
        if (selectedTerminal == null) return;

        Console.WriteLine("selectedTerminal: " + selectedTerminal.Name);

        MudDialog.Close(DialogResult.Ok(selectedTerminal));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin:10px; background-color: #1F2937; color: #E5E7EB !important");
        builder.AddComponentParameter(3, "ContentClass", "d-flex justify-center");
        builder.AddAttribute(4, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudSelect<Terminal>>(5);
            content.AddComponentParameter(6, "Label", "Terminal");
            content.AddComponentParameter(7, "Style", "color: white");
            content.AddComponentParameter(8, "Value", selectedTerminal);
            content.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<Terminal>(this, value => selectedTerminal = value));
            content.AddAttribute(10, "ChildContent", (RenderFragment)(items =>
            {
                // The items are built from whatever list the latest refresh stored. Sequence
                // numbers 11 to 15 repeat on every iteration and must stay fixed for Blazor's
                // diffing.
                foreach (var terminal in terminals)
                {
                    items.OpenComponent<MudSelectItem<Terminal>>(11);
                    items.AddComponentParameter(12, "Style", "color: white");
                    items.AddComponentParameter(13, "Value", terminal);
                    items.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(15, terminal.Name)));
                    items.CloseComponent();
                }
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(16, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenElement(17, "div");
            actions.AddAttribute(18, "class", "justify-center");
            actions.OpenComponent<MudButton>(19);
            actions.AddComponentParameter(20, "Color", Color.Primary);
            actions.AddComponentParameter(21, "Style", "background-color: #374151; color: #E5E7EB; margin: 0 auto");
            actions.AddComponentParameter(22, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(23, "ChildContent", (RenderFragment)(text => text.AddContent(24, "Confirmar")));
            actions.CloseComponent();
            actions.CloseElement();
        }));
        builder.CloseComponent();
    }

    public void Dispose()
    {
        // Removing the handler stops later terminal change events from calling RefreshTerminals on
        // a dialog that has already closed.
        terminalsChangedRegistration?.Dispose();
    }
}
