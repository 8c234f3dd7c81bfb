using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Dialogs;
using Shared.Common.Models;

namespace Server.Client.Components;

/// <summary>
/// Component responsible for rendering the card for an offline shipment line item.
/// </summary>
/// <param name="OfflineShipmentLine">The offline shipment line to render.</param>
/// <param name="OnAddOfflineShipmentLineAllocationClick">Event callback for the add button action.</param>
public partial class OfflineShipmentLineComponent
{
    #region Parameters

    /// <summary>
    /// The offline shipment line object to be rendered in the card.
    /// </summary>
    [Parameter, EditorRequired]
    public required OfflineShipmentLineModel OfflineShipmentLine { get; set; }

    /// <summary>
    /// Is Line Seleted
    /// </summary>
    [Parameter, EditorRequired]
    public bool IsSelected { get; set; } = false;

    /// <summary>
    /// Is View Mode
    /// </summary>
    [Parameter]
    public bool IsViewMode { get; set; } = false;


    /// <summary>
    /// Action on Offline Shipment Line Allocation deleted
    /// </summary>
    [Parameter]
    public Action<OfflineShipmentLineModel>? OnOfflineShipmentLineAllocationDeleted { get; set; }

    /// <summary>
    /// Callback invoked when the user clicks on the "add" button within the card component.
    /// </summary>
    [Parameter, EditorRequired]
    public required EventCallback<OfflineShipmentLineModel> OnAddOfflineShipmentLineAllocationClick { get; set; }

    /// <summary>
    /// Callback invoked when the user clicks on the "edit" button within the card component.
    /// </summary>
    [Parameter, EditorRequired]
    public required EventCallback<(OfflineShipmentLineModel OfflineShipmentLine, OfflineShipmentLineAllocationModel OfflineShipmentLineAllocation)> OnEditOfflineShipmentLineAllocationClick { get; set; }

    /// <summary>
    /// Additional attributes applied to the card.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = new Dictionary<string, object>();

    #endregion

    #region Injected Services

    [Inject]
    private IDialogService DialogService { get; set; } = default!;

    #endregion

    #region Properties

    private decimal RemainingQuantity => OfflineShipmentLine.OrderedQuantity - OfflineShipmentLine.Quantity;

    /// <summary>
    /// Nothing ordered means no target, so the text stays black. Otherwise only an exact match is
    /// green, and both short and over are red, e.g. 10 or 13 of 12 is red.
    /// </summary>
    private string QuantityColor
    {
        get
        {
            // Checked first so a line with nothing ordered and nothing picked shows black rather
            // than green, since 0 equals 0.
            if (OfflineShipmentLine.OrderedQuantity == 0)
                return "black";
            if (OfflineShipmentLine.Quantity == OfflineShipmentLine.OrderedQuantity)
                return Colors.Green.Darken1;
            return Colors.Red.Darken1;
        }
    }

    #endregion
    #region Handlers

    /// <summary>
    /// Hands the whole line to the parent, which decides how the new allocation is created.
    /// </summary>
    private async Task HandleAddOfflineShipmentLineAllocationClick()
        => await OnAddOfflineShipmentLineAllocationClick.InvokeAsync(OfflineShipmentLine);

    /// <summary>
    /// Sends both the line and the allocation so the parent knows which line the edited allocation
    /// belongs to.
    /// </summary>
    private async Task HandleEditOfflineShipmentLineAllocationClick(OfflineShipmentLineAllocationModel offlineShipmentLineAllocationModel)
        => await OnEditOfflineShipmentLineAllocationClick.InvokeAsync((OfflineShipmentLine, offlineShipmentLineAllocationModel));

    protected void AddRemainingQuantity(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        offlineShipmentLineAllocation.Quantity += RemainingQuantity;
        // Runs after the allocation changes so the recalculation sees the new value. The other
        // quantity handlers keep the same order.
        OfflineShipmentLine.RecalculateQuantity();
    }

    protected async Task AddCustomQuantity(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };

        // Starts at 1 rather than at the current quantity, because the result is added on top.
        var parameters = new DialogParameters<QuantityDialog>
        {
            { x => x.Quantity, 1m }
        };

        var dialog = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);
        var result = await dialog.Result;

        // Only update if not canceled
        if (result is not null && result.Data is decimal addQuantity)
        {
            // Adds to the existing amount, e.g. 4 plus 1 gives 5. SetQuantity replaces it instead.
            offlineShipmentLineAllocation.Quantity += addQuantity;
            OfflineShipmentLine.RecalculateQuantity();
        }
    }

    protected async Task SetQuantity(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };

        var parameters = new DialogParameters<QuantityDialog>
        {
            { x => x.Quantity, offlineShipmentLineAllocation.Quantity }
        };

        var dialog = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);

        var result = await dialog.Result;

        // Only update if not canceled
        if (result is not null && result.Data is decimal quantity)
        {
            offlineShipmentLineAllocation.Quantity = quantity;
            OfflineShipmentLine.RecalculateQuantity();
        }
    }
    #endregion

    protected void DeleteOfflineShipmentLineAllocation(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        OfflineShipmentLine.OfflineShipmentLineAllocations.Remove(offlineShipmentLineAllocation);
        OfflineShipmentLine.RecalculateQuantity();
        StateHasChanged();

        // Invoked only after removal and recalculation, so the parent receives the updated line. A
        // plain Action does not re-render the parent the way an EventCallback would.
        OnOfflineShipmentLineAllocationDeleted?.Invoke(OfflineShipmentLine);
    }
}
