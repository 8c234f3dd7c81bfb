/*
 * Provides the page that lists offline shipments as two lists, open ones and finished or canceled
 * ones, and opens a single shipment from a scanned or typed barcode. On initialization it shows
 * the cascaded loader, loads both lists together, subscribes to shipment change events to reload
 * them, and listens for text from the layout service. Barcode text arrives either from that layout
 * event or from an Enter key press, and both paths go through ProcessBarcode. It looks the
 * shipment up and either navigates to its detail page or shows an error snackbar. Dispose removes
 * both subscriptions made during initialization.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Pages;

[Route("/offline-shipments")]
public partial class OfflineShipmentList : ComponentBase, IDisposable
{
    [Inject]
    private ISnackbar Snackbar { get; set; } = null!;

    [Inject]
    private NavigationManager NavigationManager { get; set; } = null!;

    [Inject]
    private LayoutService LayoutService { get; set; } = null!;

    [Inject]
    private IEntityEventStore EntityEventStore { get; set; } = null!;

    [Inject]
    private IOfflineShipmentService OfflineShipmentService { get; set; } = null!;

    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }

    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>
    /// Set true only while OnInitializedAsync runs its first load, and false once that load and the
    /// subscriptions are done.
    /// </summary>
    bool isLoading = false;
    SettingsComponent settingsComponent = null!;
    List<OfflineShipmentModel>? offlineShipments;
    List<OfflineShipmentModel>? previousOfflineShipments;
    IDisposable? offlineShipmentChangedRegistration;

    protected override async Task OnInitializedAsync()
    {
        // Requires an ancestor to cascade ChangeLoaderVisibility, since Invoke is called on it
        // directly.
        isLoading = true;

        ChangeLoaderVisibility.Invoke(true);

        // Awaiting here means the render after initialization already has both lists filled.
        await RefreshOfflineShipments();

        // Each change to any OfflineShipment re-runs both list queries; the handler is registered
        // once per page instance and Dispose unregisters it.
        offlineShipmentChangedRegistration = EntityEventStore.RegisterHandler<EntityChangedEvent<OfflineShipment, Guid>>(evt => {
            // The event may be raised outside the renderer's context, so InvokeAsync moves the
            // reload there, and StateHasChanged is needed because no UI event triggers the
            // re-render.
            InvokeAsync(async () => {
                await RefreshOfflineShipments();
                StateHasChanged();
            });
        });

        LayoutService.OnTextInputAction += HandleTextInputAction;

        isLoading = false;

        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// Uses async void to fit the event's void-returning handler shape, so the raiser does not
    /// await the lookup.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        await ProcessBarcode(text);
    }

    /// <summary>
    /// The path has no leading slash, so NavigationManager resolves it against the base URI; for
    /// example, barcode "X1" gives "offline-shipments/X1".
    /// </summary>
    private string GetOfflineShipmentLink(string barcode)
    {
        return $"offline-shipments/{barcode}";
    }

    /// <summary>
    /// Both queries start before either is awaited, so they run concurrently, and each writes only
    /// its own field.
    /// </summary>
    protected async Task RefreshOfflineShipments(bool forceRefresh = false)
    {
        var refreshTasks = new[]
        {
            RefreshOpenOfflineShipments(),
            RefreshPreviousOfflineShipments()
        };

        await Task.WhenAll(refreshTasks);

        // Callers outside the render cycle pass true to repaint, and the change-event handler
        // calls StateHasChanged itself instead.
        if (forceRefresh)
            StateHasChanged();
    }

    protected async Task RefreshOpenOfflineShipments()
    {
        var filter = new OfflineShipmentFilter()
        {
            OfflineShipmentStatusCodes = new List<OfflineShipmentStatusCode>()
            {
                OfflineShipmentStatusCode.Open
            }
        };

        // Only Open shipments appear under "Em Aberto"; Finished and Canceled go to
        // history. Both lists are newest first by CreatedAt.
        var openOfflineShipments = await OfflineShipmentService.GetAllAsync(null, filter, OfflineShipmentUtil.PdaListIncludes);
        openOfflineShipments = openOfflineShipments.OrderByDescending(d => d.CreatedAt).ToList();

        // Replaces the field with a new list rather than editing it, so a render never sees a
        // half-built list.
        offlineShipments = openOfflineShipments.Select(offlineShipment => new OfflineShipmentModel(offlineShipment)).ToList();
    }

    protected async Task RefreshPreviousOfflineShipments()
    {
        var filter = new OfflineShipmentFilter()
        {
            OfflineShipmentStatusCodes = new List<OfflineShipmentStatusCode>()
            {
                OfflineShipmentStatusCode.Finished,
                OfflineShipmentStatusCode.Canceled
            }
        };

        var closedOfflineShipments = await OfflineShipmentService.GetAllAsync(null, filter, OfflineShipmentUtil.PdaListIncludes);
        previousOfflineShipments = closedOfflineShipments
            .OrderByDescending(d => d.CreatedAt)
            .Select(d => new OfflineShipmentModel(d))
            .ToList();
    }

    bool isSettingsOpen = false;
    protected void OpenSettings()
    {
        isSettingsOpen = true;
        StateHasChanged();
    }

    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    private async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters)
    {
        // Either Code or Key matching "Enter" is enough, so the check holds when only one of them
        // reports Enter.
        if (parameters.Item1.Code == "Enter" || parameters.Item1.Key == "Enter")
        {
            string barcodeText = parameters.Item2;
            // The settings panel closes before the lookup, so it is hidden whether or not the
            // barcode is found.
            CloseSettings();
            await ProcessBarcode(barcodeText);
        }

        await Task.CompletedTask;
    }

    protected async Task ProcessBarcode(string barcodeText)
    {
        var offlineShipment = await OfflineShipmentService.FindByBarcodeAsync(barcodeText);

        // On a miss the page stays where it is and only the error snackbar appears.
        if (offlineShipment is null)
        {
            Snackbar.Add("Documento não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return;
        }

        // Builds the link from the barcode the service returned, not from the entered text.
        NavigationManager.NavigateTo(GetOfflineShipmentLink(offlineShipment.Barcode));
    }

    private void GoHome()
    {
        // Absolute path, unlike the relative shipment link.
        NavigationManager.NavigateTo("/scan-terminal");
    }

    private void CreateOfflineShipment()
    {
        NavigationManager.NavigateTo("/scan-terminal/offline-shipments/new");
    }

    public void Dispose()
    {
        // Matches the subscriptions in OnInitializedAsync so the singleton-held delegates do not
        // keep this page alive.
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        // The null check covers disposal before initialization reached the registration.
        offlineShipmentChangedRegistration?.Dispose();
    }
}
