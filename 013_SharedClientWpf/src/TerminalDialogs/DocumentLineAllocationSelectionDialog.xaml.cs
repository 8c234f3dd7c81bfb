/*
 * Allocation selection dialog: builds its view model from the view-mode flag, document, line,
 * existing allocation and barcode processor, and on the close request copies the chosen allocation
 * to Result and sets DialogResult.
 */
using Shared.Client.Services;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentLineAllocationSelectionDialog : TerminalDialog
{
    public DocumentLineAllocation? Result;
    private readonly DocumentLineAllocationSelectionViewModel _viewModel;

    public DocumentLineAllocationSelectionDialog(bool isViewMode, Document? document, DocumentLine? documentLine, DocumentLineAllocation? documentLineAllocation, List<HandlingUnit> handlingUnits, BarcodeProcessor barcodeProcessor)
    {
        InitializeComponent();
        _viewModel = new DocumentLineAllocationSelectionViewModel(isViewMode, document, documentLine, documentLineAllocation, barcodeProcessor);
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, DocumentLineAllocation? result)
    {
        // Assigned before DialogResult so callers find it as soon as a modal dialog returns.
        Result = result;
        DialogResult = hasResult;
    }
}
