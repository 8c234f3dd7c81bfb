/*
 * Receipt allocation dialog: builds its view model from the view-mode flag, document, line,
 * existing allocation, handling units and barcode processor, and on the close request copies the
 * allocation to Result and sets DialogResult.
 */
using Shared.Client.Services;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentLineAllocationReceiptDialog : TerminalDialog
{
    public DocumentLineAllocation? Result;
    private readonly DocumentLineAllocationReceiptViewModel _viewModel;

    public DocumentLineAllocationReceiptDialog(bool isViewMode, Document? document, DocumentLine? documentLine, DocumentLineAllocation? documentLineAllocation, List<HandlingUnit> handlingUnits, BarcodeProcessor barcodeProcessor)
    {
        InitializeComponent();
        _viewModel = new DocumentLineAllocationReceiptViewModel(isViewMode, document, documentLine, documentLineAllocation, handlingUnits, barcodeProcessor);
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, DocumentLineAllocation? result)
    {
        // Stored before DialogResult so the value is in place when a modal dialog ends.
        Result = result;
        DialogResult = hasResult;
    }
}
