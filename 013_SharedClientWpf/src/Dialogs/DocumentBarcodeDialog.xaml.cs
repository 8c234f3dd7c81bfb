using System.Windows;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// Waits for the barcode of a transport document; a scanned document that is not finished yet is set to finished,
/// which completes the transport, and the dialog closes.
/// </summary>
public partial class DocumentBarcodeDialog : TerminalDialog
{
    private readonly IDocumentService _documentService;
    private readonly IToastManager _toastManager;

    public DocumentBarcodeDialog()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();

        InitializeComponent();
    }

    protected override async Task ParseTextAsync(string text)
    {
        try
        {
            var document = await _documentService.FindByBarcodeAsync(text.Trim(), [nameof(Document.DocumentStatus)]);
            if (document == null)
            {
                _toastManager.ShowError("Documento não encontrado");
                return;
            }

            // A transport already finished is reported and the dialog stays open for another scan.
            if (document.DocumentStatus?.Code == "finished")
            {
                _toastManager.ShowWarning("Transporte já concluído");
                return;
            }

            await _documentService.SetDocumentStatusAsync(document.Id!.Value, "finished");
            _toastManager.Show("Documento lido, transporte concluído");
            DialogResult = true;
        }
        catch (Exception ex)
        {
            // The innermost exception names the actual cause.
            while (ex.InnerException != null)
                ex = ex.InnerException;

            _toastManager.ShowError($"Erro: {ex.Message}");
            DialogResult = false;
        }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
