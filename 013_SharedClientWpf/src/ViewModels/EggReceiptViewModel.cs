/*
 * Lists, oldest first, the GT documents in transit whose destination is the terminal's building or
 * one of its direct child locations. A document is marked finished either through the Receive
 * command or when a scanned barcode matches a listed document. InitializeAsync finds the building
 * from the session's terminal before the first RefreshAsync, because the list filter compares
 * against it. After every receive attempt the list is reloaded, and since only in-transit
 * documents are fetched, a received document drops out.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen "eggsReceipt": lists the egg transports (GT documents in transit) bound for this building and
/// receives the chosen one, or the one whose barcode is scanned, by setting it to finished.
/// </summary>
public partial class EggReceiptViewModel : ViewModelBase, ITextInputHandler
{
    private readonly IDocumentService _documentService;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly SessionManager _sessionManager;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;

    /// <summary>
    /// Set by InitializeAsync; RefreshAsync reads its Id, so it must run after initialisation.
    /// </summary>
    private Location _terminalBuilding = null!;

    public ObservableCollection<Document> Documents { get; } = [];

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ReceiveCommand))]
    private Document? selectedDocument;

    public EggReceiptViewModel()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
            _terminalBuilding = (await _locationService.FindByIdAsync(terminal!.LocationId!.Value))!;
            // The terminal may sit in a room of the building; the building is its parent.
            if (_terminalBuilding.ParentId.HasValue)
                _terminalBuilding = (await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value))!;

            await RefreshAsync();
        }
        catch (Exception ex)
        {
            // Any failure, including a terminal or location that is not found, ends up here as a
            // dialog, and the first refresh is skipped when it happens before it.
            _messageDialogService.Show(ex.Message, "Erro - EggReceiptViewModel.InitializeAsync", icon: MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task RefreshAsync()
    {
        var filter = new DocumentFilter { DocumentTypeId = DocumentType.GTId, DocumentStatusIds = [DocumentStatus.InTransitId] };
        var documents = await _documentService.GetAllAsync(filter: filter, includes: DocumentUtil.PdaListIncludes);

        Documents.Clear();
        // Matches a destination equal to the building or whose parent is the building; deeper
        // levels are not matched. Example: a room under the building matches, a shelf under that
        // room does not.
        foreach (var document in documents
                     .Where(d => d.DestinationLocationId == _terminalBuilding.Id || d.DestinationLocation?.ParentId == _terminalBuilding.Id)
                     .OrderBy(d => d.Date))
            Documents.Add(document);

        SelectedDocument = Documents.FirstOrDefault();
    }

    [RelayCommand(CanExecute = nameof(CanReceive))]
    private async Task Receive()
    {
        try
        {
            // A failure shows an error toast instead of the success one; either way the list is
            // reloaded below.
            await _documentService.SetDocumentStatusAsync(SelectedDocument!.Id!.Value, DocumentStatus.FinishedCode);
            _toastManager.Show($"Transporte {SelectedDocument.Barcode} recebido");
        }
        catch (Exception ex)
        {
            _toastManager.ShowError($"Erro: {ex.Message}");
        }
        await RefreshAsync();
    }

    private bool CanReceive() => SelectedDocument != null;

    /// <summary>
    /// A scanned barcode selects the transport it names; only transports listed here can be received this way.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        var barcode = text.Trim();
        // Only documents already in Documents are searched, case-insensitively, after trimming the
        // scanned text; the command's CanExecute is bypassed, but SelectedDocument is set before
        // Receive runs.
        var document = Documents.FirstOrDefault(d => string.Equals(d.Barcode, barcode, StringComparison.OrdinalIgnoreCase));
        if (document == null)
        {
            _toastManager.ShowError($"Transporte não encontrado: {barcode}");
            return;
        }

        SelectedDocument = document;
        await Receive();
    }
}
