/*
 * Adapts the shipping screen to supplier receipts by overriding the document type id, the includes
 * and the barcode prefix that the base class reads, and by opening the RM detail dialog for a
 * document. A receipt can also start from a supplier request picked in the RF search dialog. That
 * request's id is passed as the source document, and the list is reloaded once the modal detail
 * dialog has closed.
 */
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// The supplier receipt (RM) screen: the shipping screen's lists and barcode handling for RM documents.
/// </summary>
public partial class SupplierReceiptViewModel : ShippingViewModel
{
    public SupplierReceiptViewModel(IDocumentService documentService,
        IDocumentLeaseStore documentLeaseStore,
        IDocumentStatusService documentStatusService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        IProductService productService,
        ISeriesService seriesService,
        SessionManager sessionManager,
        ITerminalService terminalService,
        Client.Interfaces.IToastManager toastManager)
        : base(documentService, documentLeaseStore, documentStatusService, documentTypeService, entityEventStore, locationService, messageDialogService, productService, seriesService, sessionManager, terminalService, toastManager)
    {
    }

    protected override Guid ListDocumentTypeId => DocumentType.RMId;
    protected override string[] ListDocumentIncludes => DocumentUtil.DocumentRMIncludes;
    protected override string BarcodePrefix => "RM";

    [RelayCommand]
    private async Task ShowDocumentRFSearchDialog()
    {
        var dialog = new DocumentRFSearchDialog(null);

        // A null dialog result or a null Result means nothing was picked, so no detail dialog
        // opens and the list is not refreshed.
        if (dialog.ShowDialog() is null || dialog.Result is null)
        {
            return;
        }

        // The picked supplier request becomes the source (fromDocumentId) of a new receipt.
        await ShowDocumentDetailDialogAsync(fromDocumentId: dialog.Result.Id!.Value);
        // The reload runs only after the modal detail dialog returns, so what was saved in it
        // appears in the list.
        await RefreshDocuments();
    }

    protected override async Task ShowDocumentDetailDialogAsync(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        // The method has no await, so the returned task completes when the modal dialog closes;
        // the dialog's own result is discarded.
        _ = new DocumentRMDetailDialog(documentId, fromDocumentId).ShowDialog();
    }
}
