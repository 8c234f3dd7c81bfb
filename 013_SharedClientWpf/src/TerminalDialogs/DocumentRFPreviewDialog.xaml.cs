/*
 * Previews the document with the given id; the view model gets this window and closes the dialog
 * with the boolean result it raises.
 */
using System.Windows;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class DocumentRFPreviewDialog : TerminalDialog
{
    private readonly DocumentRFPreviewViewModel _viewModel;

    public DocumentRFPreviewDialog(Guid documentId)
    {
        InitializeComponent();
        _viewModel = new DocumentRFPreviewViewModel(documentId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool result)
    {
        DialogResult = result;
    }
}
