using System.Windows;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.QR;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// Collects the parts of a multi-part QR code ("mpQR|n|t=data") in any order; once the series is complete, the
/// documents it carries are rebuilt and each one the server does not have yet is saved there.
/// </summary>
public partial class DocumentIntegrationDialog : TerminalDialog
{
    private readonly IDocumentService _documentService;
    private readonly IToastManager _toastManager;
    private readonly QRCodeSeries _qrCodeSeries = new();

    public DocumentIntegrationDialog()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();

        InitializeComponent();
    }

    protected override async Task ParseTextAsync(string text)
    {
        try
        {
            // Input without the multi-part prefix is ignored.
            if (!text.StartsWith("mpQR"))
                return;

            // The part number and the part total are single digits at positions 5 and 7, so a
            // series has at most 9 parts.
            int delimiterPosition = text.IndexOf('=');
            int number = int.Parse(text.Substring(5, 1));
            int total = int.Parse(text.Substring(7, 1));
            string value = text[(delimiterPosition + 1)..];

            var part = new QRCodePart(number, total, value);
            if (part.PartNumber == 0 || part.TotalParts == 0 || part.Data.Length == 0)
                return;

            _qrCodeSeries.AddPart(part);
            PartsTextBlock.Text = $"{_qrCodeSeries.CountParts()} / {_qrCodeSeries.TotalExpectedParts()}";

            if (!_qrCodeSeries.IsComplete())
                return;

            List<Document> documents = new DocumentQRService().DeserializeDocuments(_qrCodeSeries);
            foreach (Document document in documents)
            {
                if (await _documentService.FindByIdAsync(document.Id!.Value) != null)
                {
                    _toastManager.ShowWarning($"Documento {document.Barcode} já integrado");
                    continue;
                }

                await _documentService.SaveDocumentAsync(document);
                _toastManager.Show($"Documento {document.Barcode} integrado");
            }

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
