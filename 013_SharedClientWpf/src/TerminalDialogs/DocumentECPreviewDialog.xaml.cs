/*
 * Previews the document with the given id; the view model receives this window and ends the dialog
 * with the boolean it raises on close.
 */
using System.Windows;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentECPreviewDialog : TerminalDialog
{
    private readonly DocumentECPreviewViewModel _viewModel;

    public DocumentECPreviewDialog(Guid documentId)
    {
        InitializeComponent();
        _viewModel = new DocumentECPreviewViewModel(documentId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool result)
    {
        DialogResult = result;
    }
}
