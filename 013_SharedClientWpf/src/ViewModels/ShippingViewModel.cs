/*
 * Lists the documents of one type in two grids, the open ones and all the others, with counts of
 * open, closed-today and late documents, and opens a detail dialog to add, edit or view them or
 * when a scanned barcode matches. InitializeAsync loads the terminal, its series and its location
 * (or that location's parent), then the counts, then both lists. Both lists load again whenever a
 * document or a document lease change event arrives, and after each detail dialog closes; a search
 * text change reloads only its own list. Open documents that hold an active lease are marked as
 * locked. Barcode scans are handled one at a time, and a scan that arrives during another is
 * dropped.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

public partial class ShippingViewModel : ViewModelBase, ITextInputHandler
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentLeaseStore _documentLeaseStore;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ISeriesService _seriesService;
    private readonly SessionManager _sessionManager;
    private readonly ITerminalService _terminalService;
    private readonly Client.Interfaces.IToastManager _toastManager;

    /// <summary>
    /// Filled by RefreshTerminal during InitializeAsync; ShowFinishedProducts reads
    /// _terminalBuilding.
    /// </summary>
    private Terminal _terminal = default!;
    private Location _terminalBuilding = default!;
    private Series _terminalSeries = default!;

    [ObservableProperty] private string openSearchQuery = string.Empty;
    [ObservableProperty] private string previousSearchQuery = string.Empty;

    [ObservableProperty] private ObservableCollection<DocumentModel> openDocuments = [];
    [ObservableProperty] private ObservableCollection<DocumentModel> previousDocuments = [];

    /// <summary>
    /// Changing the selection re-evaluates EditDocumentCommand's CanExecute, so the edit action
    /// follows whether a row is selected.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(EditDocumentCommand))]
    private DocumentModel? selectedOpenDocument;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ViewDocumentCommand))]
    private DocumentModel? selectedPreviousDocument;

    [ObservableProperty] private int openCount;
    [ObservableProperty] private int closedCount;
    [ObservableProperty] private int lateCount;

    /// <summary>
    /// 0 when idle and 1 while a barcode is processed; it is an int so Interlocked.Exchange can
    /// test and set it in one atomic step.
    /// </summary>
    private int _isProcessingBarcode;

    // The document type, includes and barcode prefix of this screen; SupplierReceiptViewModel overrides them.
    protected virtual Guid ListDocumentTypeId => DocumentType.EXId;
    protected virtual string[] ListDocumentIncludes => DocumentUtil.DocumentEXIncludes;
    protected virtual string BarcodePrefix => "EX";

    public ShippingViewModel(IDocumentService documentService,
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
    {
        _documentService = documentService;
        _documentLeaseStore = documentLeaseStore;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _seriesService = seriesService;
        _sessionManager = sessionManager;
        _terminalService = terminalService;
        _toastManager = toastManager;

        // A change to any document reloads both lists; the handler starts the refresh and does not
        // await it.
        RegisterDisposable(_entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            _ = RefreshDocuments();
        }));
        RegisterDisposable(_entityEventStore.RegisterHandler<DocumentLeaseChangedEvent>(evt =>
        {
            _ = RefreshDocuments();
        }));
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            await RefreshTerminal();
            await RefreshData();
        }
        catch (Exception ex)
        {
            // Any failure while loading the terminal or the data is shown in a message dialog,
            // which is not awaited.
            _ = _messageDialogService.Show(ex.Message, "Erro - SupplierReceiptViewModel.LoadDataAsync");
        }
    }

    protected async Task RefreshTerminal()
    {
        // Needs the session's TerminalId and the terminal's SeriesId and LocationId; if any is
        // null, .Value throws and InitializeAsync shows the error.
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
        // Climbs only one level: a location R whose parent is B resolves to B, and a location with
        // no parent stays as it is.
        if (_terminalBuilding.ParentId.HasValue)
        {
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
        }
    }

    protected async Task RefreshData()
    {
        // The counts finish before the lists start loading.
        var tasks = new[] { RefreshStats() };
        await Task.WhenAll(tasks);

        await RefreshDocuments();
    }

    protected async Task RefreshStats()
    {
        // Open count: open documents with MaxDate set to today.
        var openFilter = new DocumentFilter
        {
            DocumentTypeId = ListDocumentTypeId,
            DocumentStatusIds = [DocumentStatus.OpenId],
            MaxDate = DateTime.Today,
        };
        OpenCount = await _documentService.GetCountAsync(openFilter);

        // Closed count: closed or finished documents for today's Date only.
        var closedFilter = new DocumentFilter
        {
            DocumentTypeId = ListDocumentTypeId,
            DocumentStatusIds = [DocumentStatus.ClosedId, DocumentStatus.FinishedId],
            Date = DateTime.Today,
        };
        ClosedCount = await _documentService.GetCountAsync(closedFilter);

        // Late uses the same status as the open count, but with MaxDate one day earlier.
        var lateFilter = new DocumentFilter
        {
            DocumentTypeId = ListDocumentTypeId,
            DocumentStatusIds = [DocumentStatus.OpenId],
            MaxDate = DateTime.Today.AddDays(-1),
        };
        LateCount = await _documentService.GetCountAsync(lateFilter);
    }

    protected async Task RefreshDocuments()
    {
        // Both lists load at the same time, and each one puts its collection update on the UI
        // thread.
        var tasks = new[]
        {
            RefreshOpenDocuments(),
            RefreshPreviousDocuments()
        };

        await Task.WhenAll(tasks);
    }

    protected async Task RefreshOpenDocuments()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = ListDocumentTypeId,
            DocumentStatusIds = [DocumentStatus.OpenId]
        };
        // Results are sorted by Number, highest first, after the fetch.
        var documents = await _documentService.GetAllAsync(OpenSearchQuery, filter, ListDocumentIncludes);

        documents = documents.OrderByDescending(d => d.Number)
            .ToList();

        // Active leases are fetched once per refresh; an open document whose Id matches any
        // lease's DocumentId gets IsLocked.
        var documentLeases = await _documentLeaseStore.GetActiveAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // The selected Id is read before Clear so the same document can be selected again
            // after the reload.
            var selectedDocumentId = SelectedOpenDocument?.Id;

            OpenDocuments.Clear();
            foreach (var document in documents)
            {
                var documentModel = new DocumentModel(document);

                if (documentLeases.FirstOrDefault(dl => dl.DocumentId == document.Id!.Value) is not null)
                {
                    documentModel.IsLocked = true;
                }

                OpenDocuments.Add(documentModel);
            }
            // If nothing was selected, the first row is chosen (null for an empty list); if the
            // selected document is no longer listed, the selection becomes null.
            SelectedOpenDocument = selectedDocumentId is null
                ? OpenDocuments.FirstOrDefault()
                : OpenDocuments.FirstOrDefault(d => d.Id == selectedDocumentId);
        });
    }

    protected async Task RefreshPreviousDocuments()
    {
        // Every status except open, with no date limit and no lock flags.
        var filter = new DocumentFilter
        {
            DocumentTypeId = ListDocumentTypeId,            
            ExcludedDocumentStatusIds = [DocumentStatus.OpenId]
        };
        var documents = await _documentService.GetAllAsync(PreviousSearchQuery, filter, ListDocumentIncludes);

        documents = documents.OrderByDescending(d => d.Number)
            .ToList();

        _uiThreadHelper.RunOnUIThread(() =>
        {
            var selectedDocumentId = SelectedPreviousDocument?.Id;

            PreviousDocuments.Clear();
            foreach (var document in documents)
            {
                var documentModel = new DocumentModel(document);
               PreviousDocuments.Add(documentModel);
            }
            SelectedPreviousDocument = selectedDocumentId is null
                ? PreviousDocuments.FirstOrDefault()
                : PreviousDocuments.FirstOrDefault(d => d.Id == selectedDocumentId);
        });
    }

    /// <summary>
    /// The generated setter calls this only when the value actually changes, so clearing an already
    /// empty query does not reload.
    /// </summary>
    partial void OnOpenSearchQueryChanged(string oldValue, string newValue)
    {
        _ = RefreshOpenDocuments();
    }

    partial void OnPreviousSearchQueryChanged(string oldValue, string newValue)
    {
        _ = RefreshPreviousDocuments();
    }

    [RelayCommand]
    private async Task OpenSearch()
    {
        _ = RefreshDocuments();
    }

    [RelayCommand]
    private async Task PreviousSearch()
    {
        _ = RefreshDocuments();
    }

    [RelayCommand]
    private async Task ClearOpenSearch()
    {
        OpenSearchQuery = string.Empty;
    }

    [RelayCommand]
    private async Task ClearPreviousSearch()
    {
        PreviousSearchQuery = string.Empty;
    }

    [RelayCommand]
    private async Task ShowDocumentECSearchDialog()
    {
        var dialog = new DocumentECSearchDialog(null);

        // Returns when the dialog's ShowDialog result is null or nothing was chosen.
        if (dialog.ShowDialog() is null || dialog.Result is null)
        {
            return;
        }

        // The chosen document goes in as fromDocumentId, not documentId.
        await ShowDocumentDetailDialogAsync(fromDocumentId: dialog.Result.Id!.Value);
    }

    [RelayCommand]
    private void ShowFinishedProducts()
    {
        // Uses the building resolved by RefreshTerminal.
        var viewModel = new ProductionStockMapViewModel(false, _terminalBuilding.Id!.Value);
        new ProductionStockMapDialog(viewModel).ShowDialog();
    }

    /// <summary>
    /// Every add, edit, view, barcode and search-dialog path goes through this hook. The base
    /// version shows the detail dialog modally, with documentId for an existing document,
    /// fromDocumentId, or neither. Because ShowDialog blocks, the callers' refresh runs only after
    /// the dialog closes.
    /// </summary>
    protected virtual async Task ShowDocumentDetailDialogAsync(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        _ = new DocumentEXDetailDialog(documentId, fromDocumentId).ShowDialog();
    }

    [RelayCommand(CanExecute = nameof(CanAddDocument))]
    protected async Task AddDocument()
    {
        // Reloads after the dialog closes, so a newly saved document appears.
        await ShowDocumentDetailDialogAsync();
        await RefreshDocuments();
    }

    private bool CanAddDocument()
    {
        return true;
    }


    [RelayCommand]
    private async Task OpenDocumentGridDoubleClick()
    {
        // A double-click calls the method directly, not the command, so CanEditDocument is not
        // consulted here.
        await EditDocument();
    }

    [RelayCommand]
    private async Task PreviousDocumentGridDoubleClick()
    {
        await ViewDocument();
    }

    [RelayCommand(CanExecute = nameof(CanEditDocument))]
    public async Task EditDocument()
    {
        // This check covers direct calls such as the double-click, where no row may be selected.
        if (SelectedOpenDocument is null)
        {
            return;
        }

        await ShowDocumentDetailDialogAsync(documentId: SelectedOpenDocument.Id!.Value);
        await RefreshDocuments();
    }

    private bool CanEditDocument()
    {
        if (SelectedOpenDocument is null)
        {
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanViewDocument))]
    private async Task ViewDocument()
    {
        if (SelectedPreviousDocument is null)
        {
            return;
        }

        // Previous documents open in the same detail dialog as open ones.
        await ShowDocumentDetailDialogAsync(documentId: SelectedPreviousDocument.Id!.Value);
        await RefreshDocuments();
    }

    private bool CanViewDocument()
    {
        if (SelectedPreviousDocument is null)
        {
            return false;
        }

        return true;
    }

    public async Task HandleTextInputAsync(string text)
    {
        // Entry point for text input; the bool result of the barcode attempt is discarded.
        await TryProcessBarcodeAsync(text);
    }

    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // Exchange stores 1 and returns the old value. If that value was already 1, another scan
        // is still running, so this one is dropped and not queued.
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return false;
        }
        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        catch (Exception ex)
        {
            // Any exception from the lookup or the dialog becomes an error toast instead of
            // reaching the input source.
            _toastManager.ShowError($"Erro interno ao ler codigo barras: {ex.Message}");
            return false;
        }
        finally
        {
            // Runs even after an exception, so the next scan is not blocked.
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// Expects a prefix before the first '.', compared to BarcodePrefix ignoring case; the whole
    /// trimmed text is used for the lookup. For example, " ex.123 " becomes "ex.123", its prefix
    /// "ex" matches "EX", and "ex.123" is searched. "123" has no dot and "EC.5" has the wrong
    /// prefix, so both are rejected. Calling this public method directly skips the
    /// one-scan-at-a-time guard.
    /// </summary>
    public async Task<bool> ProcessBarcodeAsync(string text)
    {
        var barcode = text.Trim();
        if (string.IsNullOrWhiteSpace(barcode))
        {
            return false;
        }
        var separatorIndex = barcode.IndexOf('.');
        if (separatorIndex < 0)
        {
            _toastManager.ShowError($"Código de barras inválido: {barcode}");
            return false;
        }
        var prefix = barcode[..separatorIndex];
        if (!string.Equals(prefix, BarcodePrefix, StringComparison.OrdinalIgnoreCase))
        {
            _toastManager.ShowError($"Código de barras inválido: {barcode}");
            return false;
        }
        var document = await _documentService.FindByBarcodeAsync(barcode);
        if (document is null)
        {
            _toastManager.ShowError($"Documento não encontrado para o código de barras: {barcode}");
            return false;
        }
        await ShowDocumentDetailDialogAsync(documentId: document.Id!.Value);
        return true;
    }
}
