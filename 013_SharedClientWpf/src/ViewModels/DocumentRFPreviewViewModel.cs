using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Read-only view of one RF document with its lines, for DocumentRFPreviewDialog.
/// </summary>
public partial class DocumentRFPreviewViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public event Action<bool>? RequestClose;

    [ObservableProperty]
    private Document? document;

    public DocumentRFPreviewViewModel(Guid documentId)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

        _ = LoadAsync(documentId);
    }

    private async Task LoadAsync(Guid documentId)
    {
        try
        {
            Document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentRFIncludes)
                ?? throw new Exception("Documento não encontrado");
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
            RequestClose?.Invoke(false);
        }
    }

    [RelayCommand]
    private void Close() => RequestClose?.Invoke(true);
}
