/*
 * Transport page that opens two modal dialogs, one for a document barcode and one for document
 * integration, and links back to the scan terminal. Both dialogs use the same centered, full-width
 * options with a header, and a backdrop click does not close them. Each show method awaits the
 * dialog's result, so its task completes only when the dialog closes, and the returned value is
 * discarded. Initialization loads nothing: it shows the cascaded loader and hides it again
 * straight away.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Dialogs;
using Shared.Interfaces;
using System.Threading.Tasks;

namespace Server.Client.Pages;

[Route("/Transport")]
public partial class Transport
{
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private IDocumentStatusService DocumentStatusService { get; set; }
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; }
    [Inject] private IDocumentService DocumentService { get; set; }
    [Inject] private IDialogService DialogService { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }

    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }

    bool isLoading;
    protected override async Task OnInitializedAsync()
    {
        isLoading = true;

        ChangeLoaderVisibility(true);

        ChangeLoaderVisibility(false);
        isLoading = false;


        await Task.CompletedTask;
    }

    protected async Task ShowBarcodeDialog()
    {
        // Because BackdropClick is false, the dialog can only be closed from inside it.
        var options = new DialogOptions
        {
            Position = DialogPosition.Center,
            BackdropClick = false,
            NoHeader = false,
            FullWidth = true
        };
        // A null title and empty parameters are passed, so the dialog receives no input from this
        // page.
        var dialog = await DialogService.ShowAsync<DocumentBarcodeDialog>(null, new DialogParameters(), options);
        // The task stays pending until the dialog closes.
        await dialog.Result;

    }
    protected async Task ShowIntegrationDialog()
    {
        var options = new DialogOptions
        {
            Position = DialogPosition.Center,
            BackdropClick = false,
            NoHeader = false,
            FullWidth = true
        };
        var dialog = await DialogService.ShowAsync<DocumentIntegrationDialog>(null, new DialogParameters(), options);
        await dialog.Result;
    }

    private void GoHome()
    {
        // forceLoad false navigates on the client without reloading the whole page.
        NavigationManager.NavigateTo("/scan-terminal", forceLoad: false);
    }
}
