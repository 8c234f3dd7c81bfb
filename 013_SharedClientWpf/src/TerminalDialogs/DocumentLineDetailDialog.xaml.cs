/*
 * Views or edits one document line against its document model and handling units; the close
 * request hands the resulting line to Result and then sets DialogResult.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentLineDetailDialog : TerminalDialog
{
    public DocumentLine? Result;
    private readonly DocumentLineDetailViewModel _viewModel;

    public DocumentLineDetailDialog(bool isViewMode, DocumentModel documentModel, DocumentLine? documentLine, List<HandlingUnit> handlingUnits)
    {
        InitializeComponent();
        
        _viewModel = new DocumentLineDetailViewModel(isViewMode, documentModel, documentLine, handlingUnits);
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, DocumentLine? result)
    {
        // Set first so the line is available the moment the dialog ends.
        Result = result;
        DialogResult = hasResult;
    }
}
