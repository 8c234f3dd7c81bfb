/*
 * Closes a transport when a document barcode is scanned. On init the dialog subscribes to
 * LayoutService's text-input event and removes that handler in Dispose. Each scanned text is
 * looked up as a document barcode, with its status included. If no document is found, or its
 * status code is already "finished", a snackbar message is shown and the dialog stays open.
 * Otherwise the status is set to "finished", a success message is shown and the dialog closes. Any
 * exception is reduced to its innermost cause, shown, and the dialog closes.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Server.Client.Dialogs;

public partial class DocumentBarcodeDialog : IDisposable
{
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    [Inject]
    private ISnackbar snackbar { get; set; }

    [Inject]
    private IDocumentService documentService { get; set; }

    [Inject]
    private Server.Client.Services.LayoutService LayoutService { get; set; }

    /// <summary>
    /// Close the dialog as cancelled
    /// </summary>
    void Cancel() => MudDialog.Close(DialogResult.Cancel());

    protected override async Task OnInitializedAsync()
    {
        // Must stay paired with the removal in Dispose, or the service keeps calling into a
        // disposed dialog.
        LayoutService.OnTextInputAction += HandleTextInputAction;

        await Task.CompletedTask;
    }

    /// <summary>
    /// Handle text input and call the method to parse it
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        // The event needs an async void handler, so ParseText catches every exception itself.
        await ParseText(text);
    }

    /// <summary>
    /// parse the text input from the scanner
    /// </summary>
    private async Task ParseText(string text)
    {
        try
        {
            // The status is loaded with the document so its Code can be compared below.
            var includes = new string[] { nameof(Document.DocumentStatus) };

            var document = await documentService.FindByBarcodeAsync(text, includes);

            if (document == null)
            {
                snackbar.Add(
                    $"Documento não encontrado",
                    Severity.Error,
                    c => c.SnackbarVariant = Variant.Filled
                );
                // Returning without closing lets the user scan another barcode.
                return;
            }
            if (document.DocumentStatus.Code == "finished")
            {
                snackbar.Add(
                     $"Transporte já concluído",
                     Severity.Warning,
                     c => c.SnackbarVariant = Variant.Filled
                 );
                return;
            }

            // Id is nullable and is read with .Value on a document the lookup returned.
            await documentService.SetDocumentStatusAsync(document.Id.Value, "finished");
            snackbar.Add(
                    $"Documento lido, transporte concluido",
                    Severity.Success,
                    c => c.SnackbarVariant = Variant.Filled
                );

            MudDialog.Close();
        }
        catch (Exception ex)
        {
            // Walks to the innermost exception, so a wrapped failure shows its root message.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }

            snackbar.Add(
                $"Erro: {ex.Message}",
                Severity.Error,
                c => c.SnackbarVariant = Variant.Filled
            );

            // Unlike the not-found and already-finished cases, an error closes the dialog.
            MudDialog.Close();
        }
    }

    public void Dispose()
    {
        LayoutService.OnTextInputAction -= HandleTextInputAction;
    }
}
