/*
 * Lists the production runs that are not yet finished and keeps that list current while the page
 * is open. On initialization it shows the cascaded loader, loads the runs through the production
 * run service, then subscribes to entity-changed events for ProductionRun so that any change
 * reloads the whole list and re-renders. The subscription handle is kept in a field and released
 * in Dispose, so the handler ends with the page. The page also opens and closes a settings panel,
 * reacts to Enter in a barcode input and navigates back to the scan terminal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Components;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Server.Client.Pages;

[Route("/ProductionRuns")]
public partial class ProductionRuns : IDisposable
{
    [Inject] private ISnackbar Snackbar { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private IEntityEventStore EntityEventStore { get; set; }
    [Inject] private IProductionRunService ProductionRunService { get; set; }
    [Inject] private IDialogService DialogService { get; set; }

    /// <summary>
    /// Supplied by an ancestor and called without a null check, so the page must sit under a
    /// component that cascades an action with this name.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }

    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    required public EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    bool isLoading;

    SettingsComponent settingsComponent;
    List<ProductionRun> productionRuns;    
    /// <summary>
    /// Stays null until OnInitializedAsync registers the handler, which is why Dispose uses the
    /// null-conditional call.
    /// </summary>
    IDisposable? productionRunChangedRegistration;

    protected override async Task OnInitializedAsync()
    {
        isLoading = true;



        // Shown before the first await so it stays visible during the initial fetch and the event
        // subscription.
        ChangeLoaderVisibility(true);
        await RefreshProductionRuns();

        // The event arrives outside the render context, so the refresh and StateHasChanged are
        // marshalled through InvokeAsync. Dispose removes the handler.
        productionRunChangedRegistration = EntityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>((evt) =>
        {
            InvokeAsync(async () =>
            {
                await RefreshProductionRuns();

                StateHasChanged();
            });
        });

        isLoading = false;
        ChangeLoaderVisibility(false);
    }

    private string GetProductionRunLink(Guid productionRunId)
    {
        return $"ProductionRuns/{productionRunId}";
    }

    protected async Task RefreshProductionRuns()
    {        
        // The strings name related data to include with each run. The list is replaced on every
        // call rather than merged, so runs that finish drop out.
        var productionRunsResult = await ProductionRunService.GetUnfinishedAsync(new string[] { "EggGrader", "EggGrader.PackingCenterLocation", "ProductionRunStatus" });

        productionRuns = productionRunsResult.ToList();
    }

    bool isSettingsOpen = false;

    protected void OpenSettings()
    {
        isSettingsOpen = true;
        // Forces a re-render so the flag change appears even when the caller is not a component
        // event handler.
        StateHasChanged();
    }

    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    /// <summary>
    /// Enter is accepted through either the physical key code or the logical key value. The string
    /// in the tuple is not read. Other keys do nothing, and the method finishes synchronously.
    /// </summary>
    async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) param)
    {
        if (param.Item1.Code == "Enter" || param.Item1.Key == "Enter")
        {
            CloseSettings();
            Snackbar.Add("Não implementado", Severity.Info, c => c.SnackbarVariant = Variant.Filled);

        }

        await Task.CompletedTask;
    }

    private void GoHome()
    {
        NavigationManager.NavigateTo("/scan-terminal", forceLoad: false);
    }

    public void Dispose()
    {
        productionRunChangedRegistration?.Dispose();
    }
}
