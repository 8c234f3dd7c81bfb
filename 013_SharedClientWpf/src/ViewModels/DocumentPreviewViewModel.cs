/*
 * Loads the document with the given includes from the constructor without awaiting, so Document
 * stays null until the load completes. A missing document or a failed load shows an error and
 * raises RequestClose with false; the Close command raises it with true.
 */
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
/// Read-only view of one document with its lines (base of the EC and RF preview view models).
/// </summary>
public partial class DocumentPreviewViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public event Action<bool>? RequestClose;

    [ObservableProperty]
    private Document? document;

    protected DocumentPreviewViewModel(Guid documentId, string[] includes)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

        _ = LoadAsync(documentId, includes);
    }

    private async Task LoadAsync(Guid documentId, string[] includes)
    {
        try
        {
            // A null result is turned into an exception, so a missing document and a service
            // failure take the same error path.
            Document = await _documentService.FindByIdAsync(documentId, includes)
                ?? throw new Exception("Documento não encontrado");
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
            // Raised with false after the error, so the hosting dialog can close without a
            // document.
            RequestClose?.Invoke(false);
        }
    }

    [RelayCommand]
    private void Close() => RequestClose?.Invoke(true);
}
