/*
 * Integrates documents delivered as a series of QR code texts, each read arriving through
 * LayoutService's text input event. OnInitializedAsync subscribes the handler and Dispose removes
 * it, so fragments only reach this dialog while it is open. Each fragment is parsed into a
 * QRCodePart and added to _qrCodeSeries; once the series is complete the documents are
 * deserialized, those not yet on the server are synced, and the dialog closes. Any exception
 * during parsing or integration is shown as an error snackbar and also closes the dialog.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Interfaces;
using Shared.QR;

namespace Server.Client.Dialogs;

public class DocumentIntegrationDialog : ComponentBase, IDisposable
{
    [CascadingParameter]
    IMudDialogInstance MudDialog { get; set; } = default!;
    /// <summary>
    /// Accumulates parts across separate scans for the lifetime of this dialog instance.
    /// </summary>
    private readonly QRCodeSeries _qrCodeSeries = new();

    [Inject]
    IDialogService dialogService { get; set; } = default!;

    [Inject]
    ISnackbar snackbar { get; set; } = default!;

    [Inject]
    IDocumentService documentService { get; set; } = default!;

    [Inject]
    private LayoutService LayoutService { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin: 10px; background-color: #1F2937; color: #E5E7EB");
        builder.AddComponentParameter(3, "ContentClass", "d-flex align-center justify-center");
        builder.AddAttribute(4, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(5);
            content.AddAttribute(6, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(7, "Leia os Códigos QR")));
            content.CloseComponent();
        }));
        builder.AddAttribute(8, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(9);
            actions.AddComponentParameter(10, "Color", Color.Primary);
            actions.AddComponentParameter(11, "Style", "background-color: #374151; color: #E5E7EB");
            actions.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, "Cancelar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void Cancel()
    {
        MudDialog.Close(DialogResult.Cancel());
    }

    protected override async Task OnInitializedAsync()
    {
        LayoutService.OnTextInputAction += HandleTextInputAction;
        await Task.CompletedTask;
    }

    /// <summary>
    /// The event handler has to return void, so any exception must be caught inside ParseText; none
    /// may escape here.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        await ParseText(text);
    }

    private async Task ParseText(string text)
    {
        try
        {
            // Texts without the prefix are ignored, leaving the series unchanged.
            if (!text.StartsWith("mpQR"))
                return;

            // A text without '=' yields -1 here, so the slice below throws and the catch block
            // reports it.
            int delimiterPosition = text.IndexOf('=');
            string key = text[..delimiterPosition];
            // Exactly one character is read at each fixed position: for a text like mpQR_2_3=data,
            // number is 2 and total is 3. A non-digit there throws into the catch block.
            int number = int.Parse(text.Substring(5, 1));
            int total = int.Parse(text.Substring(7, 1));
            string value = text[(delimiterPosition + 1)..];

            QRCodePart qr = new QRCodePart(number, total, value);

            // Rejects part zero, zero total or an empty payload without changing the series.
            if (qr.PartNumber == 0 || qr.TotalParts == 0 || qr.Data.Length == 0)
                return;

            _qrCodeSeries.AddPart(qr);

            // Documents are only deserialized once every part of the series has arrived.
            if (_qrCodeSeries.IsComplete())
            {
                DocumentQRService documentQRService = new DocumentQRService();
                List<Document> documents = documentQRService.DeserializeDocuments(_qrCodeSeries);

                foreach (Document document in documents)
                {
                    // Looks up each document by its id to decide whether it must be stored or only
                    // reported.
                    Document check = await documentService.FindByIdAsync(document.Id.Value);

                    // A document the server already holds is only reported. The others are stored
                    // under their own ids with the lines, lots and pallets the QR carries.
                    if (check != null)
                    {
                        snackbar.Add($"Documento já integrado", Severity.Warning, c => { c.SnackbarVariant = Variant.Filled; });
                    } else
                    {

                        await documentService.SyncManyAsync([document]);
                        snackbar.Add($"Documento {document.Barcode} integrado", Severity.Success, c => { c.SnackbarVariant = Variant.Filled; });
                    }
                }

                // Closes without a result after all documents have been handled.
                Close();

            }
        }
        catch (Exception ex)
        {
            // Walks to the innermost exception so the snackbar shows the underlying message rather
            // than a wrapper.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }

            snackbar.Add($"Erro: {ex.Message}", Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });
            
            Close();
        }
    }

    private void Close()
    {
        MudDialog.Close();
    }

    public void Dispose()
    {
        // Unsubscribing here stops the shared LayoutService from calling into a dialog that has
        // already closed.
        LayoutService.OnTextInputAction -= HandleTextInputAction;
    }
}
