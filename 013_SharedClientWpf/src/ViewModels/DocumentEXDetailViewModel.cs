/*
 * Drives a WPF detail screen for documents of the "EX" document type: it creates a new one,
 * optionally importing lines from a source document whose type is DocumentType.ECId, or loads an
 * existing one. The user adds stock allocations by search or barcode scan, packs them onto pallet
 * handling units, then saves, finishes, cancels and prints. InitializeAsync runs RefreshData
 * before PrepareNewDocumentAsync or LoadDocumentAsync, and most later steps rely on the fields
 * filled there. DocumentModel is the shared state: its events drive the CanChange flags and
 * command availability, and every successful save reloads it. While editable, the document is held
 * by a renewed lease.
 */
using CloneExtensions;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace Shared.Client.Wpf.ViewModels;

public partial class DocumentEXDetailViewModel : ViewModelBase, ITextInputHandler
{
    /// <summary>
    /// Raised to ask the hosting window to close, for example after an initialization failure or
    /// when the user cancels; nothing happens if no handler is attached.
    /// </summary>
    public event Action? RequestClose;    
    public Window Window { get; set; } = null!;

    /// <summary>
    /// Customer, origin document, origin location and customer reference are frozen once any line
    /// exists, because imported or scanned lines depend on them; DocumentLines_CollectionChanged
    /// re-raises these four flags when lines are added or removed.
    /// </summary>
    public bool CanChangeCustomer => !IsViewMode && DocumentModel.DocumentLines.Count == 0;

    public bool CanChangeOriginDocument => !IsViewMode && DocumentModel.DocumentLines.Count == 0;
    public bool CanChangeOriginLocation => !IsViewMode && DocumentModel.DocumentLines.Count == 0;
    public bool CanChangeCustomerDocumentReference => !IsViewMode && DocumentModel.DocumentLines.Count == 0;

    /// <summary>
    /// These three header fields stay editable while lines exist and only depend on view mode, so
    /// they are notified from DocumentModel and IsClosed changes but not from line changes.
    /// </summary>
    public bool CanChangeDeliveryCustomerAddress => !IsViewMode;
    public bool CanChangeCarrier => !IsViewMode;
    public bool CanChangeLicensePlate => !IsViewMode;

    /// <summary>
    /// A saved document shows the type description followed by its barcode; an unsaved one shows
    /// "Criar " before the description.
    /// </summary>
    public string DocumentTitle => $"{(DocumentModel.Id.HasValue ? _exDocumentType?.Description + " " + DocumentModel.Barcode : "Criar " + _exDocumentType?.Description)}";
    /// <summary>
    /// Both buttons key off the status code being "open" or "draft"; RefreshVisibilities must be
    /// called after the status or document changes because these getters are not raised
    /// automatically.
    /// </summary>
    public bool IsConfirmButtonVisible => DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft";
    public bool IsCancelDocumentButtonVisible => DocumentModel.Id.HasValue && (DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft");

    /// <summary>
    /// Read-only when another session holds the lease (IsLocked set in LoadDocumentAsync) or when
    /// the current status maps to a final status for this document type (IsClosed).
    /// </summary>
    public bool IsViewMode => DocumentModel.IsLocked || IsClosed;


    private readonly IApiClient _apiClient;
    private readonly BarcodeProcessor _barcodeProcessor;
    private readonly ICarrierService _carrierService;
    private readonly ICompanyService _companyService;
    private readonly IDocumentLeaseStore _documentLeaseStore;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentEXDetailViewModel> _logger;
    private readonly ILotService _lotService;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ISeriesService _seriesService;
    private readonly SessionManager _sessionManager;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;

    /// <summary>
    /// Validator applied to the cloned entity in SaveAsync before it is sent to the document
    /// service.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();

    /// <summary>
    /// Reference data filled by RefreshData and RefreshTerminal; they are only valid after
    /// InitializeAsync has run that step, and later methods dereference them without checks.
    /// </summary>
    private Common.Entities.DocumentType _exDocumentType = null!;
    private HandlingUnitType _palletHandlingUnitType = null!;
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
    private List<LotType> _lotTypes = [];
    private List<Terminal> _terminals = [];
    private Company _company = null!;
    private TerminalModel _terminal = null!;
    private Location _terminalBuilding = null!;
    private Series _terminalSeries = null!;

    /// <summary>
    /// Assigning a new DocumentModel re-evaluates the title, view mode, every CanChange flag and
    /// the save, finish, cancel, print and add-product commands; OnDocumentModelChanged also moves
    /// the event subscriptions to the new instance.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintAllLabelsCommand))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]
    [NotifyPropertyChangedFor(nameof(CanChangeCustomer))]
    [NotifyPropertyChangedFor(nameof(CanChangeOriginDocument))]
    [NotifyPropertyChangedFor(nameof(CanChangeOriginLocation))]
    [NotifyPropertyChangedFor(nameof(CanChangeCustomerDocumentReference))]
    [NotifyPropertyChangedFor(nameof(CanChangeDeliveryCustomerAddress))]
    [NotifyPropertyChangedFor(nameof(CanChangeCarrier))]
    [NotifyPropertyChangedFor(nameof(CanChangeLicensePlate))]
    [NotifyCanExecuteChangedFor(nameof(AddProductCommand))]
    DocumentModel documentModel = new DocumentModel();

    /// <summary>
    /// Handling units referenced by the document's allocations; LoadDocumentAsync rebuilds it from
    /// destination handling unit ids, PackLines appends newly created pallets, and it feeds the
    /// allocation dialog and label printing.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<HandlingUnit> handlingUnits = [];

    [ObservableProperty]
    ObservableCollection<DocumentStatus> documentStatuses = [];

    [ObservableProperty]
    public ObservableCollection<Location> originLocations = [];

    /// <summary>
    /// A plain List does not notify on Add, so RefreshSeries and RefreshCarriersAsync reassign a
    /// new list to raise the property change for bindings.
    /// </summary>
    [ObservableProperty]
    public List<Series> series = [];

    [ObservableProperty]
    public List<Carrier> carriers = [];

    /// <summary>
    /// The line the grid has selected; it gates RemoveLine and PackLines and is set by
    /// LoadProductAsync to the line that just received an allocation.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    public DocumentLineModel? selectedLine;

    [ObservableProperty]
    Document? originDocument;

    /// <summary>
    /// Set from the IsFinal flag of the status mapping in PrepareNewDocumentAsync and
    /// LoadDocumentAsync; it feeds IsViewMode and so every command and flag that checks view mode.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddProductCommand))]

    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyPropertyChangedFor(nameof(CanChangeCustomer))]
    [NotifyPropertyChangedFor(nameof(CanChangeOriginDocument))]
    [NotifyPropertyChangedFor(nameof(CanChangeOriginLocation))]
    [NotifyPropertyChangedFor(nameof(CanChangeCustomerDocumentReference))]
    [NotifyPropertyChangedFor(nameof(CanChangeDeliveryCustomerAddress))]
    [NotifyPropertyChangedFor(nameof(CanChangeCarrier))]
    [NotifyPropertyChangedFor(nameof(CanChangeLicensePlate))]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]

    bool isClosed;

    [ObservableProperty]
    public bool isProductPackaginColumnVisible;

    /// <summary>
    /// Lease held by this view model; null when another session owns the document or no lease could
    /// be acquired.
    /// </summary>
    private DocumentLease? _documentLease;

    /// <summary>
    /// Fires every 15 seconds to renew the 30-second lease, so one missed tick still leaves time
    /// before expiry.
    /// </summary>
    private Timer? _timer;

    /// <summary>
    /// Keeps the update handler from being registered again, since that handler itself calls
    /// LoadDocumentAsync on every update of the document.
    /// </summary>
    private bool _documentUpdatedHandlerRegistered;

    /// <summary>
    /// Services are resolved through the service locator; documentId selects an existing document
    /// to load, and fromDocumentId, used only when documentId is null, names a source document to
    /// import into a new one.
    /// </summary>
    public DocumentEXDetailViewModel(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _carrierService = ServiceLocator.GetRequiredService<ICarrierService>();
        _companyService = ServiceLocator.GetRequiredService<ICompanyService>();
        _documentLeaseStore = ServiceLocator.GetRequiredService<IDocumentLeaseStore>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentEXDetailViewModel>>();
        _lotService = ServiceLocator.GetRequiredService<ILotService>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _sequenceCounterService = ServiceLocator.GetRequiredService<ISequenceCounterService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();

        _documentId = documentId;
        _fromDocumentId = fromDocumentId;
    }

    /// <summary>
    /// Order matters: the barcode processor and reference data must be ready before the document is
    /// prepared or loaded. Any failure, such as a missing EX type or a document not found, is
    /// logged, shown to the user and closes the screen.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            await _barcodeProcessor.InitializeAsync();

            await RefreshData();
            if (_documentId == null)
            {
                await PrepareNewDocumentAsync(_fromDocumentId);
            }
            else
            {
                await LoadDocumentAsync(_documentId.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
            _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
            RequestClose?.Invoke();
        }
    }



    #region Refresh Data



    /// <summary>
    /// Sequential loads come first because later steps depend on them: the status list needs
    /// _exDocumentType, and origin locations need the building from RefreshTerminal. First throws
    /// when the EX document type or the pallet handling unit type is absent, which InitializeAsync
    /// reports and closes on. The last three refreshes are independent and run in parallel.
    /// </summary>
    protected async Task RefreshData()
    {
        _company = await _companyService.GetAsync();
        var documentTypes = await _documentTypeService.GetAllAsync();
        _exDocumentType = documentTypes.First(t => t.Code == "EX");
        _terminals = await _terminalService.GetAllAsync();
        _lotTypes = await _lotTypeService.GetAllAsync();
        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

        var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

        await RefreshDocumentStatuses();
        await RefreshTerminal();

        await Task.WhenAll(RefreshCarriersAsync(), RefreshOriginLocations(), RefreshSeries());
    }

    /// <summary>
    /// Statuses allowed for the EX type, in the mapping's SortOrder; mappings without a loaded
    /// status are dropped. The collection is rebuilt on the UI thread because it is bound.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        var includes = new[] { nameof(DocumentTypeDocumentStatusMapping.DocumentStatus) };
        var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_exDocumentType.Id!.Value, includes);
        var documentStatuses = documentTypeDocumentStatusMappings.OrderBy(dsm => dsm.SortOrder).Where(dsm => dsm.DocumentStatus != null).Select(dsm => dsm.DocumentStatus!).ToList();
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DocumentStatuses.Clear();
            foreach (var documentStatus in documentStatuses)
            {
                DocumentStatuses.Add(documentStatus);
            }
        });
    }

    /// <summary>
    /// Requires a logged-in terminal with a series and a location; the null-forgiving accesses
    /// throw otherwise. The building is the terminal's location or, if that location has a parent,
    /// its parent, going up one level only.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value, TerminalUtil.PdaIncludes);
        _terminal = new TerminalModel(terminal!);
        var series = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        _terminalSeries = series!;
        var building = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
        _terminalBuilding = building!;
        // Only one step up is taken: a terminal placed two levels below the building would resolve
        // to the middle location.
        if (_terminalBuilding.ParentId != null)
        {
            building = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
            _terminalBuilding = building!;
        }
    }

    /// <summary>
    /// Remembers the selected series id, refills the list, then rebinds the document's series to
    /// the matching instance from the new list; an id that no longer exists leaves the series null.
    /// </summary>
    protected async Task RefreshSeries()
    {
        var series = await _seriesService.GetAllAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedSeriesId = DocumentModel.Series?.Id ?? null;

            Series.Clear();
            foreach (var s in series)
            {
                Series.Add(s);
            }
            Series = new List<Series>(Series);

            DocumentModel.Series = selectedSeriesId == null ? null : Series.FirstOrDefault(s => s.Id == selectedSeriesId);
        });

    }

    /// <summary>
    /// Picks the mapping flagged IsInitial for the EX type and returns the status instance from
    /// DocumentStatuses, so the combo box sees the same object; First throws if either lookup
    /// fails.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _exDocumentType?.Id && m.IsInitial);
        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    private void RefreshVisibilities()
    {
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Copies customer, delivery address and customer reference from the source document, then
    /// turns each of its lines with a positive remaining quantity into a new line: the source
    /// quantity becomes OrderedQuantity, Quantity starts at 0, the source id and line number are
    /// kept as origin references, lines are renumbered from 1 and Id is cleared so the save creates
    /// new rows.
    /// </summary>
    private async Task ImportOriginDocument(Guid originDocumentId, DocumentModel documentModel)
    {
        var originDocument = await _documentService.FindByIdAsync(originDocumentId, DocumentUtil.DocumentIncludes);
        if (originDocument == null)
        {
            throw new Exception("Documento Origem não encontrado");
        }
        // Only documents of the ECId type can be imported; any other type stops the import with an
        // error.
        if (originDocument.DocumentTypeId != Common.Entities.DocumentType.ECId)
        {
            throw new Exception("Documento Origem inválido");
        }

        documentModel.Customer = originDocument.Customer == null ? null : new CustomerModel(originDocument.Customer);
        documentModel.DeliveryCustomerAddress = originDocument.DeliveryCustomerAddress != null ? new CustomerAddressModel(originDocument.DeliveryCustomerAddress) : null;
        documentModel.CustomerDocumentReference = originDocument.CustomerDocumentReference;

        var returnedQtys = new Dictionary<Guid, decimal>();
        int lineNumber = 1;
        foreach (var originDocumentLine in originDocument.DocumentLines)
        {
            // Lines whose quantity, less any returned quantity recorded in the dictionary, is zero
            // or negative are skipped. For example, source lines with quantities 5, 0 and 3
            // produce new lines numbered 1 and 2, with ordered quantities 5 and 3.
            if (originDocumentLine.Quantity - (returnedQtys.TryGetValue(originDocumentLine.Id!.Value, out var returnedQty) ? returnedQty : 0) <= 0)
            {
                continue;
            }
            // The source line entity is modified in place and wrapped, so it must not be reused as
            // a copy of the source document after this loop.
            originDocumentLine.OrderedQuantity = originDocumentLine.Quantity;
            originDocumentLine.Quantity = 0;
            originDocumentLine.OriginDocumentId = originDocument.Id;
            originDocumentLine.OriginDocumentLineNumber = originDocumentLine.LineNumber;
            originDocumentLine.LineNumber = lineNumber;
            originDocumentLine.OriginDocumentLineId = originDocumentLine.Id;
            originDocumentLine.Id = null;
            documentModel.DocumentLines.Add(new DocumentLineModel(originDocumentLine));
            lineNumber++;
        }
        OriginDocument = originDocument;
    }

    /// <summary>
    /// New documents start today with the initial status, the terminal's series when it appears in
    /// the loaded list, and an origin location that can store finished products, falling back to
    /// the first one. The model is assigned to DocumentModel only after any import, so the Customer
    /// handler does not replace the imported delivery address and the CanChange flags see the
    /// imported lines.
    /// </summary>
    private async Task PrepareNewDocumentAsync(Guid? originDocumentId = null)
    {
        var documentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus(),
            DocumentType = _exDocumentType,
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id) ?? null,
            OriginLocation = OriginLocations.FirstOrDefault(l => l.CanStoreFinishedProducts) ?? OriginLocations.FirstOrDefault()
        };
        if (originDocumentId != null)
        {
            await ImportOriginDocument(originDocumentId.Value, documentModel);
        }
        DocumentModel = documentModel;
        // IsClosed comes from the mapping of the status just assigned, so a type whose initial
        // status is also final opens read-only.
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings
            .First(m => m.DocumentTypeId == _exDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = initialDocumentStatusMapping.IsFinal;
        RefreshVisibilities();
    }

    private Guid? _documentId;
    private Guid? _fromDocumentId;

    /// <summary>
    /// Loads the document, decides on locking through the lease store, then swaps the model in on
    /// the UI thread and reloads handling units, the origin document and IsClosed. It is also
    /// called after every save and on update events, so it must tolerate being run repeatedly for
    /// the same document.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        Document? document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentEXIncludes);
        if (document == null)
        {
            throw new Exception("Documento não encontrado");
        }
        if (document.DocumentLines == null)
        {
            throw new Exception("Documento sem linhas");
        }

        // Carrier and series are replaced by the matching instances from Carriers and Series so
        // bound selectors see the same objects; an id that is not in those lists becomes null.
        if (document.Carrier != null)
        {
            document.Carrier = Carriers.FirstOrDefault(c => c.Id == document.Carrier.Id);
        }
        if (document.Series != null)
        {
            document.Series = Series.FirstOrDefault(c => c.Id == document.Series.Id);
        }

        var documentModel = new DocumentModel(document);

        var existingLease = await _documentLeaseStore.FindByDocumentIdAsync(document.Id!.Value);
        // The document is locked when a lease exists and this view model does not own it, which
        // includes the case where it holds no lease at all. After this screen's own save, the
        // reload finds its own session on the lease and stays editable.
        if (existingLease != null && _documentLease?.SessionId != existingLease.SessionId)
        {
            documentModel.IsLocked = true;
            IsLeased = true;
            LeasedBy = _terminals.FirstOrDefault(t => t.Id == existingLease.TerminalId)?.Name ?? "Desconhecido";
            if (!_documentUpdatedHandlerRegistered)
            {
                _documentUpdatedHandlerRegistered = true;
                // While locked, every update event for this document id reloads it, so the
                // read-only view follows the other session's changes and becomes editable once
                // that lease is gone; events for other documents are ignored.
                RegisterDisposable(_entityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(evt =>
                {
                    if (documentModel?.Id != evt.EntityId)
                    {
                        return;
                    }
                    _ = LoadDocumentAsync(evt.EntityId);
                }));
            }
        }
        else
        {
            // Takes a 30-second lease and renews it every 15 seconds and on each reconnection of
            // the API client. The handler is removed before it is added so repeated loads leave
            // one subscription, and any earlier timer is disposed before a new one is created.
            existingLease = await _documentLeaseStore.AcquireAsync(documentModel.Id!.Value, _terminal.Id!.Value, TimeSpan.FromSeconds(30));
            _documentLease = existingLease;
            _apiClient.Connected -= RenewDocumentLease;
            _apiClient.Connected += RenewDocumentLease;
            _timer?.Dispose();
            // The timer callback discards the Task returned by RenewDocumentLease, so renewal
            // errors are not observed here.
            _timer = new Timer(s => ((DocumentEXDetailViewModel)s!).RenewDocumentLease(), this, TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(15));

        }

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DocumentModel = documentModel;
            if (DocumentModel.DocumentStatus != null)
            {
                // A status missing from the allowed list, such as one not mapped for EX, is added
                // so the selector can show it; otherwise the document is pointed at the list's own
                // instance.
                var existingDocumentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
                if (existingDocumentStatus == null)
                {
                    DocumentStatuses.Add(DocumentModel.DocumentStatus);
                }
                else
                {
                    DocumentModel.DocumentStatus = existingDocumentStatus;
                }
            }

            // Pallets shown for this document are the destination handling units of all its
            // allocations, with lines that have no allocations contributing nothing.
            var documentLineOriginHandlingUnitIds = document.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                .Where(dla => dla.DestinationHandlingUnitId != null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .ToList();

            var handlingUnits = await _handlingUnitService.GetByIdsAsync(documentLineOriginHandlingUnitIds);
            HandlingUnits.Clear();
            foreach (var hu in handlingUnits)
            {
                HandlingUnits.Add(hu);
            }

            // Lines may come from only one source document; more than one distinct origin id stops
            // the load with an error, and with exactly one the source document is fetched for
            // display.
            var originDocumentIds = document.DocumentLines
                .Where(dl => dl.OriginDocumentId != null)
                .Select(dl => dl.OriginDocumentId!.Value)
                .Distinct()
                .ToList();

            if (originDocumentIds.Count > 1)
            {
                throw new Exception("Documento possui mais de um documento origem, o que não é permitido para este tipo de documento");
            }
            else if (originDocumentIds.Count > 0)
            {
                var originDocument = await _documentService.FindByIdAsync(originDocumentIds.First());
                OriginDocument = originDocument!;
            }

            var documentTypeDocumentStatusMapping = _documentTypeDocumentStatusMappings
                .First(m => m.DocumentTypeId == _exDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = documentTypeDocumentStatusMapping.IsFinal;
            RefreshVisibilities();
        });
    }

    /// <summary>
    /// Does nothing while disconnected. A renewal that returns null, or having no lease yet, falls
    /// through to a fresh acquisition, so a lease lost during an outage is taken again on the next
    /// tick or on reconnection.
    /// </summary>
    private async Task RenewDocumentLease()
    {
        if (!_apiClient.IsConnected)
        {
            return;
        }
        if (_documentLease != null)
        {
            _documentLease = await _documentLeaseStore.RenewAsync(_documentLease, TimeSpan.FromSeconds(30));
        }

        if (_documentLease == null)
        {
            _documentLease = await _documentLeaseStore.AcquireAsync(DocumentModel.Id!.Value, _terminal.Id!.Value, TimeSpan.FromSeconds(30));
        }
    }

    /// <summary>
    /// Only the four flags that depend on the line count are raised here; the other CanChange flags
    /// depend on view mode alone.
    /// </summary>
    private void DocumentLines_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(CanChangeCustomer));
        OnPropertyChanged(nameof(CanChangeOriginDocument));
        OnPropertyChanged(nameof(CanChangeOriginLocation));
        OnPropertyChanged(nameof(CanChangeCustomerDocumentReference));
    }

    /// <summary>
    /// Reacts to edits on the current model: IsChanged gates saving, a customer change resets the
    /// delivery address to the customer's first address, the origin location gates adding products,
    /// and IsLocked changes view mode and the line commands.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.IsChanged):
                SaveCommand.NotifyCanExecuteChanged();
                break;
            case nameof(DocumentModel.Customer):
                // Any customer assignment overwrites the delivery address, so code that sets both
                // must set the customer first and the address afterwards, as ImportOriginDocument
                // does.
                DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault() ?? null;
                break;
            case nameof(DocumentModel.OriginLocation):
                AddProductCommand.NotifyCanExecuteChanged();
                break;
            case nameof(DocumentModel.IsLocked):
                OnPropertyChanged(nameof(IsViewMode));
                EditDocumentLineAllocationCommand.NotifyCanExecuteChanged();
                DeleteDocumentLineAllocationCommand.NotifyCanExecuteChanged();
                AddProductCommand.NotifyCanExecuteChanged();
                RemoveLineCommand.NotifyCanExecuteChanged();
                break;
        }
    }


    /// <summary>
    /// Unsubscribing from the old model keeps a replaced DocumentModel from driving this screen;
    /// without it every reload would add another pair of handlers.
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel? newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
            oldValue.DocumentLines.CollectionChanged -= DocumentLines_CollectionChanged;
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += DocumentModel_PropertyChanged;
            newValue.DocumentLines.CollectionChanged += DocumentLines_CollectionChanged;
        }

        RefreshVisibilities();
    }



    #endregion

    #region Document Header Commands



    /// <summary>
    /// Shows a search of active customers with their addresses loaded, so the Customer handler can
    /// pick the first address; closing or cancelling the dialog leaves the customer unchanged.
    /// </summary>
    [RelayCommand]
    private void CustomerSearch()
    {
        var includes = new[] { nameof(Customer.CustomerAddresses) };
        var dialog = new CustomerSearchDialog(new CustomerFilter() { IsActive = true }, includes, searchBarCodeAreaVisible: true);
        if (dialog.ShowDialog() == null || dialog.Result == null)
        {
            return;
        }
        DocumentModel.Customer = new CustomerModel(dialog.Result);
    }

    [RelayCommand]
    private void CustomerClear()
    {
        DocumentModel.Customer = null;
    }

    [RelayCommand]
    private async Task OriginDocumentSearch()
    {
        // The search is narrowed to the current customer when one is set.
        var dialog = new DocumentECSearchDialog(DocumentModel.Customer?.GetEntity());
        if (dialog.ShowDialog() == null || dialog.Result == null)
        {
            return;
        }
        OriginDocument = dialog.Result;
        // Customer and reference are set on the live model first, so the handler picks a default
        // address; ImportOriginDocument then sets the customer and the source document's delivery
        // address again, and that later address is the one kept.
        DocumentModel.Customer = new CustomerModel(OriginDocument.Customer!);
        DocumentModel.CustomerDocumentReference = OriginDocument.CustomerDocumentReference;
        await ImportOriginDocument(OriginDocument.Id!.Value, DocumentModel);
    }

    /// <summary>
    /// Clearing the source document also removes every line, since all of them may derive from it,
    /// which unlocks the header fields frozen by the line count.
    /// </summary>
    [RelayCommand]
    private void OriginDocumentClear()
    {
        OriginDocument = null;
        DocumentModel.DocumentLines.Clear();
    }



    #endregion

    #region Document Line Allocation Commands



    /// <summary>
    /// Builds an unsaved lot in the document's series. Products whose type code is "rawegg" use the
    /// "rawegg" lot type, and all others use "custom"; a custom lot copies its data requirements
    /// from the product, otherwise they come from the lot type. First throws when that lot type is
    /// not loaded.
    /// </summary>
    protected Lot CreateLotForProduct(Common.Entities.Product product, string? supplierLotCode = null)
    {
        var lotTypeCode = product.ProductType.Code == "rawegg" ? "rawegg" : "custom";
        var lotType = _lotTypes.First(lt => lt.Code == lotTypeCode);

        var lot = new Lot()
        {
            LotType = lotType,
            Series = DocumentModel.Series,
            SeriesId = DocumentModel.SeriesId,
            Product = product,
            SupplierLotCode = supplierLotCode ?? string.Empty,
            EggProductionSystemRequirement = lotType.Code == "custom" ? product.EggProductionSystemRequirement : lotType.EggProductionSystemRequirement,
            EggProducerCodeRequirement = lotType.Code == "custom" ? product.EggProducerCodeRequirement : lotType.EggProducerCodeRequirement,
            LayDateRequirement = lotType.Code == "custom" ? product.LayDateRequirement : lotType.LayDateRequirement,
            ProductionDateRequirement = lotType.Code == "custom" ? product.ProductionDateRequirement : lotType.ProductionDateRequirement,
            BestBeforeDateRequirement = lotType.Code == "custom" ? product.BestBeforeDateRequirement : lotType.BestBeforeDateRequirement,
        };

        return lot;
    }

    /// <summary>
    /// Central path for adding stock from search or scan: it finds or creates the line for the
    /// product, prepares an allocation, lets the user confirm it in the allocation dialog, and only
    /// then attaches it. There is at most one line per product, matched by product id, and a new
    /// line is inserted only after confirmation, so a cancelled dialog leaves no empty line behind.
    /// </summary>
    protected async Task LoadProductAsync(
        Guid productId,
        Guid? productPackagingId,
        Lot? lot,
        HandlingUnit? originHandlingUnit,
        decimal quantity,
        bool confirm = true)
    {
        var product = await _productService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
        if (product == null)
        {
            return;
        }

        ProductModel selectedProductModel = new ProductModel(product);

        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.Product.Id == productId);
        bool insertLine = false;

        if (documentLine == null)
        {
            // Adding a product that is not on the lines asks for confirmation only when some line
            // has an ordered quantity, meaning the document came from a source document;
            // AddProduct passes confirm as false to skip the question.
            var hasLinesWithRemaining = DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0);
            if (confirm && hasLinesWithRemaining &&
                _messageDialogService.Show(
                    $"O produto {selectedProductModel.Name} não está reservado para este documento.\n Tem a certeza de que o quer adicionar??",
                    "Adicionar produto extra?",
                    MessageDialogButton.YesNo,
                    MessageDialogIcon.Error) == MessageDialogResult.No)
            {
                return;
            }
            documentLine = new DocumentLineModel
            {
                Product = selectedProductModel,
            };
            // A new line starts in the product's default purchase unit; the conversion below uses
            // this option's ToBaseFactor.
            var selectedUomOption = documentLine.PurchaseUomOptions.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultPurchaseUOMId);
            documentLine.SelectedUomOption = selectedUomOption;
            insertLine = true;
        }

        // Scanning the same handling unit twice is refused: an allocation already on this line
        // with the same product, lot code and source handling unit raises the "Volume já lido"
        // toast.
        if (originHandlingUnit != null && documentLine.DocumentLineAllocations.FirstOrDefault(dla => dla.ProductId == selectedProductModel.Id && dla.Lot?.Code == lot?.Code && dla.OriginHandlingUnit?.Id == originHandlingUnit?.Id) != null)
        {
            _toastManager.ShowError("Volume já lido", "Erro", "WindowArea");
            return;
        }

        // Lot-tracked products always get a lot; when the scan or stock search supplied none, a
        // new one is built with CreateLotForProduct.
        if (selectedProductModel.StockTrackingType.Code == "lot" && lot == null)
        {
            lot = CreateLotForProduct(selectedProductModel.GetEntity());
        }

        ProductPackagingModel? productPackagingModel = null;
        if (productPackagingId != null)
        {
            // First throws when the packaging id is not among the product's packagings.
            productPackagingModel = (selectedProductModel.ProductPackagings ?? new ObservableCollection<ProductPackagingModel>()).First(pp => pp.Id == productPackagingId);
        }

        // Quantity arrives in base units and is converted to the line's unit, capped at the
        // ordered quantity when there is one, then raised to at least 1. With 360 base units, a
        // factor of 30 and 10 ordered: 360 / 30 = 12, capped to 10; with quantity 0 from
        // AddProduct the result is 1.
        decimal documentLineAllocationQty = quantity / documentLine.SelectedUomOption!.ToBaseFactor;
        if (documentLine.OrderedQuantity > 0)
        {
            documentLineAllocationQty = Math.Min(documentLineAllocationQty, documentLine.OrderedQuantity);
        }
        documentLineAllocationQty = Math.Max(documentLineAllocationQty, 1);

        var documentLineAllocationModel = new DocumentLineAllocationModel()
        {
            OriginLocation = DocumentModel.OriginLocation,
            Product = selectedProductModel,
            Lot = lot,
            OriginHandlingUnit = originHandlingUnit,
            DestinationHandlingUnit = originHandlingUnit,
            ProductPackaging = productPackagingModel?.GetEntity(),
            Quantity = documentLineAllocationQty,
            UOM = documentLine.UOM,
        };
        documentLineAllocationModel.SelectedUomOption = documentLine.SelectedUomOption;

        // A null result means the dialog was closed or cancelled, and nothing is added; otherwise
        // the prepared allocation model is attached and the line quantity recalculated.
        var documentLineAllocation = await ShowDocumentLineAllocationDetailDialog(documentLineAllocationModel.GetEntity(), documentLine.GetEntity());
        if (documentLineAllocation == null)
        {
            return;
        }

        documentLine.DocumentLineAllocations.Add(documentLineAllocationModel);
        documentLine.RecalculateQuantity();

        if (insertLine)
        {
            DocumentModel.DocumentLines.Add(documentLine);
        }

        SelectedLine = documentLine;
    }


    /// <summary>
    /// The dialog receives the whole document entity, the line, the allocation and the current
    /// handling units, and shares the view model's barcode processor. A null dialog result or a
    /// null Result both yield null.
    /// </summary>
    protected async Task<DocumentLineAllocation?> ShowDocumentLineAllocationDetailDialog(DocumentLineAllocation documentLineAllocation, DocumentLine documentLine)
    {
        var dialog = new DocumentLineAllocationSelectionDialog(
            false,
            DocumentModel.GetEntity(),
            documentLine,
            documentLineAllocation,
            HandlingUnits.ToList(),
            _barcodeProcessor);

        bool? dialogResult = dialog.ShowDialog();
        if (dialogResult == null || dialog.Result == null)
        {
            return null;
        }

        return dialog.Result;
    }

    /// <summary>
    /// Without an origin location there is nothing to search, so null is returned; otherwise the
    /// search is limited to this product at that location.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel(Common.Entities.Product product)
    {
        if (DocumentModel.OriginLocation == null)
        {
            return null;
        }
        var stockLevelSearchDialog = new StockLevelSearchDialog(new InventoryFilter
        {
            ProductIds = [product.Id!.Value],
            LocationIds = [DocumentModel.OriginLocation.Id!.Value]
        });
        bool? dialogResult = stockLevelSearchDialog.ShowDialog();
        if (dialogResult == null || stockLevelSearchDialog.Result == null)
        {
            return null;
        }
        return stockLevelSearchDialog.Result;
    }



    /// <summary>
    /// Stock chosen in the search is loaded with its product, packaging, lot, handling unit and
    /// full quantity, and LoadProductAsync then converts and caps that quantity.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddDocumentLineAllocation))]
    public async Task AddDocumentLineAllocation(DocumentLineModel documentLineModel)
    {
        if (IsViewMode)
        {
            return;
        }
        if (documentLineModel?.Product == null)
        {
            return;
        }
        var stockLevel = await SearchStockLevel(documentLineModel.Product.GetEntity());
        if (stockLevel == null)
        {
            return;
        }
        Guid productId = stockLevel.Product.Id!.Value;
        await LoadProductAsync(productId, stockLevel.ProductPackaging?.Id, stockLevel.Lot, stockLevel.HandlingUnit, stockLevel.Quantity);
    }

    private bool CanAddDocumentLineAllocation(DocumentLineModel documentLineModel)
    {
        if (IsViewMode)
        {
            return false;
        }
        if (documentLineModel?.Product == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The edit is made on a clone, so cancelling the dialog leaves the original allocation
    /// untouched; on confirmation the allocation at the same position is replaced by a model built
    /// from the dialog's result and the line quantity is recalculated.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanEditDocumentLineAllocation))]
    public async Task EditDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
    {
        // The owning line is found by reference equality of allocation models.
        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.DocumentLineAllocations.Any(dla => dla == documentLineAllocation));
        if (documentLine == null)
        {
            return;
        }
        var documentLineAllocationEntity = documentLineAllocation.GetEntity().GetClone();
        var newDocumentLineAllocation = await ShowDocumentLineAllocationDetailDialog(documentLineAllocationEntity, documentLine.GetEntity());
        if (newDocumentLineAllocation == null)
        {
            return;
        }
        var index = documentLine.DocumentLineAllocations.IndexOf(documentLineAllocation);
        if (index == -1)
        {
            return;
        }
        documentLine.DocumentLineAllocations[index] = new DocumentLineAllocationModel(newDocumentLineAllocation);
        documentLine.DocumentLineAllocations.Remove(documentLineAllocation);
        documentLine.RecalculateQuantity();
    }

    private bool CanEditDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
    {
        if (IsViewMode)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The line itself is removed only when it has no ordered quantity and no allocations remain,
    /// so lines imported from a source document stay even when emptied.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDeleteDocumentLineAllocation))]
    public async Task DeleteDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
    {
        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.DocumentLineAllocations.Any(dla => dla == documentLineAllocation));
        if (documentLine == null)
        {
            return;
        }
        documentLine.DocumentLineAllocations.Remove(documentLineAllocation);
        documentLine.RecalculateQuantity();
        if (documentLine.OrderedQuantity > 0)
        {
            return;
        }
        if (documentLine.DocumentLineAllocations?.Count > 0)
        {
            return;
        }
        DocumentModel.DocumentLines.Remove(documentLine);
    }

    private bool CanDeleteDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
    {
        if (IsViewMode)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Offers only products of the packaged egg type that are not already on a line, limited to the
    /// origin location; the chosen product is loaded with no packaging, lot or handling unit and
    /// quantity 0, which becomes 1 in LoadProductAsync.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddProduct))]
    public async Task AddProduct()
    {
        if (IsViewMode)
        {
            return;
        }
        if (DocumentModel.OriginLocation == null)
        {
            return;
        }
        var excludedProductIds = DocumentModel.DocumentLines
                .Where(dl => dl.Product != null)
                .Select(dl => dl.Product!.Id!.Value)
                .Distinct()
                .ToList();
        var productSearchDialog = new ProductSearchDialog(new ProductFilter() { ExcludedIds = excludedProductIds, ProductTypeIds = [ProductType.PackagedEggId] }, true, false, DocumentModel.OriginLocation);
        bool? dialogResult = productSearchDialog.ShowDialog();
        if (dialogResult == null || productSearchDialog.Result == null)
        {
            return;
        }
        Guid productId = productSearchDialog.Result.Id!.Value;
        await LoadProductAsync(productId, null, null, null, 0, false);
    }

    private bool CanAddProduct()
    {
        if (IsViewMode)
        {
            return false;
        }
        if (DocumentModel.OriginLocation == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Lines that carry a source document id cannot be removed. After removal the selection moves
    /// to the same index, or to the last line when the removed one was last: removing index 2 of
    /// three lines selects the new index min(2, 1) = 1.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public void RemoveLine()
    {
        if (SelectedLine == null)
        {
            return;
        }
        if (SelectedLine.OriginDocumentId != null)
        {
            return;
        }
        var originalIndex = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        DocumentModel.DocumentLines.Remove(SelectedLine);
        if (DocumentModel.DocumentLines.Count == 0)
        {
            return;
        }
        var newIndex = Math.Min(originalIndex, DocumentModel.DocumentLines.Count - 1);
        SelectedLine = DocumentModel.DocumentLines[newIndex];
    }

    private bool CanRemoveLine()
    {
        if (IsViewMode)
        {
            return false;
        }
        if (SelectedLine == null)
        {
            return false;
        }
        if (SelectedLine.OriginDocumentId != null)
        {
            return false;
        }
        return true;
    }

    #endregion

    #region Logistic Unit Commands



    /// <summary>
    /// Delegates creation of a pallet handling unit to DocumentUtil; on failure the first error is
    /// shown and null is returned.
    /// </summary>
    private async Task<HandlingUnit?> TryCreateHandlingUnitAsync(PackSpec? packSpec = null)
    {
        var result = await DocumentUtil.TryCreateHandlingUnitAsync(
                DocumentModel,
                _company,
                _palletHandlingUnitType.Id!.Value,
                _sequenceCounterService,
                _handlingUnitService
            );

        if (result.Ok)
        {
            return result.Value;
        }

        _messageDialogService.Show(result.FirstErrorMessage(), "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
        return null;
    }

    /// <summary>
    /// Collects allocations that have no destination handling unit and creates pallets for them:
    /// one per product when the document type is outgoing, otherwise a single pallet for all. A
    /// group whose pallet cannot be created stays unassigned. The document is then saved and a
    /// label printed for each new pallet.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPackLines))]
    public async Task PackLines()
    {
        var lineAllocationsWithoutHandlingUnit = DocumentModel.DocumentLines
          .SelectMany(dl => dl.DocumentLineAllocations)
          .Where(dla => dla.DestinationHandlingUnit == null)
          .ToList();

        // With nothing left to pack, the user is warned and no pallet is created.
        if (lineAllocationsWithoutHandlingUnit.Count() == 0)
        {
            _messageDialogService.Show($"Não existem produtos para paletizar", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        var groups = new List<List<DocumentLineAllocationModel>>
        {
            lineAllocationsWithoutHandlingUnit
        };

        if (DocumentModel.DocumentType.OperationType == OperationType.Outgoing)
        {
            groups = lineAllocationsWithoutHandlingUnit
                .GroupBy(dla => dla.Product.Id)
                .Select(g => g.ToList())
                .ToList();
        }

        var created = new List<HandlingUnit>();

        foreach (var group in groups)
        {
            var newHu = await TryCreateHandlingUnitAsync();
            if (newHu == null)
            {
                continue;
            }

            HandlingUnits.Add(newHu);
            created.Add(newHu);

            foreach (var dla in group)
            {
                dla.DestinationHandlingUnit = newHu;
            }
        }

        await Save();

        // impressão depois de gravar; se falhar, o documento fica gravado e o utilizador pode reimprimir
        foreach (var hu in created)
        {
            await TryPrintHandlingUnit(hu);
        }
    }

    private bool CanPackLines()
    {
        if (IsViewMode)
        {
            return false;
        }
        return true;
    }

    #endregion

    #region Save Commands



    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Returns false and shows the validator's reason when the document is invalid, so callers
    /// abort without calling the service.
    /// </summary>
    protected bool Validate(Document document)
    {
        var validationResult = _documentValidator.Validate(document);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Builds the entity to save: every allocation gets the document's destination location on the
    /// live model, the model is cloned so status changes and line filtering do not touch the
    /// screen, and ShipmentDate is set to today. It returns the saved id, or null when validation
    /// or the service fails.
    /// </summary>
    private async Task<Guid?> SaveAsync(DocumentStatus? newDocumentStatus = null)
    {
        foreach (var documentLine in DocumentModel.DocumentLines)
        {
            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
            {
                documentLineAllocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }

        var document = DocumentModel.GetEntity().GetClone();

        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        // Keeps lines of type None or LineOnly and any line that has a product; other lines
        // without a product are dropped from the saved copy.
        document.DocumentLines = document.DocumentLines
            .Where(dl =>
                dl.DocumentLineType == DocumentLineType.None ||
                dl.DocumentLineType == DocumentLineType.LineOnly ||
                dl.Product != null
            )
            .ToList();
        document.ShipmentDate = DateTime.Today;

        if (!Validate(document))
        {
            return null;
        }

        try
        {
            IsBusy = true;
            var newId = await _documentService.SaveDocumentAsync(document);
            return newId;
        }
        catch (Exception? ex)
        {
            // Messages of the exception and all its inner exceptions are joined, one per line, so
            // a wrapper "save failed" around an inner "timeout" shows both lines.
            StringBuilder errorMessageBuilder = new StringBuilder();
            while (ex != null)
            {
                errorMessageBuilder.AppendLine(ex.Message);
                ex = ex.InnerException;
            }
            _logger.LogError("Error saving document: {ErrorMessage}", errorMessageBuilder.ToString());
            _messageDialogService.ShowError("Erro: " + errorMessageBuilder?.ToString(), "Erro");
        }
        finally
        {
            IsBusy = false;
        }
        return null;
    }

    /// <summary>
    /// The success text is chosen before saving because the reload afterwards gives the model an
    /// id. After a successful save the document is reloaded from the service, which also refreshes
    /// lease and lock state.
    /// </summary>
    [RelayCommand(CanExecute = (nameof(CanSave)))]
    public async Task Save()
    {
        bool documentCreation = DocumentModel.Id == null ? true : false;
        var successMessage = "Documento Atualizado!";
        if (documentCreation)
        {
            successMessage = "Documento Criado!";
        }
        var newId = await SaveAsync();
        if (newId == null)
        {
            return;
        }
        await LoadDocumentAsync(newId.Value);
        _toastManager.Show(successMessage, "Successo", "WindowArea");
    }

    /// <summary>
    /// Saving requires an editable document with unsaved changes; IsChanged notifications
    /// re-evaluate this through DocumentModel_PropertyChanged.
    /// </summary>
    protected bool CanSave()
    {
        if (IsViewMode)
        {
            return false;
        }
        if (!DocumentModel.IsChanged)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Saves with the "finished" status; First throws if that status is not in DocumentStatuses.
    /// When a line's ordered quantity exceeds its allocated total, such as 10 ordered with 6
    /// allocated, the user must confirm closing first.
    /// </summary>
    [RelayCommand(CanExecute = (nameof(CanSaveAndFinish)))]
    public async Task SaveAndFinish()
    {
        var documentStatus = DocumentStatuses.First(ds => ds.Code == "finished");

        if (DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity > (dl.DocumentLineAllocations ?? []).Sum(dla => dla.Quantity)))
        {
            var result = _messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);
            if (result == MessageDialogResult.Cancel)
            {
                return;
            }
        }

        var newId = await SaveAsync(documentStatus);
        if (newId == null)
        {
            return;
        }
        await LoadDocumentAsync(newId.Value);
        _toastManager.Show("Documento Finalizado!", "Successo", "WindowArea");
    }

    /// <summary>
    /// Finishing and cancelling are only offered for editable documents whose status code is
    /// "draft" or "open".
    /// </summary>
    protected bool CanSaveAndFinish()
    {
        if (IsViewMode)
        {
            return false;
        }
        if (DocumentModel.DocumentStatus == null)
        {
            return false;
        }
        List<string> allowedStatuses = ["draft", "open"];
        if (!allowedStatuses.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// After a Yes confirmation the document is saved with the "canceled" status and reloaded; the
    /// reload then marks it closed if that status is final for the type.
    /// </summary>
    [RelayCommand(CanExecute = (nameof(CanCancelDocument)))]
    public async Task CancelDocument()
    {
        var result = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        var documentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");

        var newId = await SaveAsync(documentStatus);
        if (newId == null)
        {
            return;
        }
        await LoadDocumentAsync(newId.Value);
        _toastManager.Show("Documento Cancelado!", "Successo", "WindowArea");
    }

    protected bool CanCancelDocument()
    {
        if (IsViewMode)
        {
            return false;
        }
        if (DocumentModel.DocumentStatus == null)
        {
            return false;
        }
        List<string> allowedStatuses = ["draft", "open"];
        if (!allowedStatuses.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }
        return true;
    }



    #endregion

    #region IDisposable



    /// <summary>
    /// The timer is stopped and the reconnection handler removed before the lease is released, so
    /// no renewal can take the lease again afterwards.
    /// </summary>
    protected override async ValueTask DisposeAsyncCore()
    {
        _timer?.Dispose();
        _timer = null;
        _apiClient.Connected -= RenewDocumentLease;
        if (_documentLease != null)
        {
            await _documentLeaseStore.ReleaseAsync(_documentLease);
        }
        await base.DisposeAsyncCore();
    }



    #endregion

    #region Printing



    /// <summary>
    /// Uses the terminal's pallet label printer, report and copy count, with at least one copy;
    /// when these are not valid the user picks settings in a dialog, which are then stored on the
    /// terminal. A cancelled dialog returns null and no label is printed.
    /// </summary>
    private async Task<PrintOptions?> GetExpPalletLabelsPrintOptionsAsync()
    {
        var printOptions = new PrintOptions(
            PrinterType.Zpl,
            _terminal?.ExpPalletLabelPrinter ?? string.Empty,
            null,
            _terminal?.ExpPalletLabelReport ?? string.Empty,
            Math.Max(_terminal?.ExpPalletLabelNumCopies ?? 1, 1));

        if (printOptions.IsValid())
        {
            return printOptions;
        }

        var dialog = new ReportTypePrintSettingsDialog("palletlabels", printOptions.Printer, printOptions.ReportFileId);
        dialog.ShowDialog();

        if (dialog.DialogResult != true || dialog.Result == null)
        {
            return null;
        }

        await SaveExpPalletLabelsPrintOptions(dialog.Result);
        return dialog.Result;
    }

    /// <summary>
    /// Updates both the in-memory terminal model and the stored terminal entity, so later prints in
    /// this session and other sessions use the new settings; invalid options are not stored.
    /// </summary>
    private async Task SaveExpPalletLabelsPrintOptions(PrintOptions printOptions)
    {
        if (_terminal == null || !printOptions.IsValid())
        {
            return;
        }

        _terminal.ExpPalletLabelPrinter = printOptions.Printer;
        _terminal.ExpPalletLabelReport = printOptions.ReportFileId;
        _terminal.ExpPalletLabelNumCopies = printOptions.NumCopies;

        var terminal = await _terminalService.FindByIdAsync(_terminal.Id!.Value, TerminalUtil.EditIncludes);
        if (terminal == null)
        {
            return;
        }

        terminal.ExpPalletLabelPrinter = printOptions.Printer;
        terminal.ExpPalletLabelReport = printOptions.ReportFileId;
        terminal.ExpPalletLabelNumCopies = printOptions.NumCopies;

        await _terminalService.SaveAsync(terminal);
    }

    /// <summary>
    /// With a handling unit that has an identifier, only that label is requested; with none, no
    /// identifier list is sent, as PrintAllLabels does. Print errors become a toast and are not
    /// rethrown, so a failed print never undoes the save in PackLines.
    /// </summary>
    private async Task TryPrintHandlingUnit(HandlingUnit? handlingUnit = null)
    {
        var printOptions = await GetExpPalletLabelsPrintOptionsAsync();
        if (printOptions == null)
        {
            return;
        }

        try
        {
            await _documentPrintingService.PrintPalletLabels(
                DocumentModel.Id!.Value,
                printOptions.Printer,
                printOptions.ReportFileId,
                printOptions.NumCopies,
                handlingUnit?.HandlingUnitIdentifier == null ? null : [handlingUnit.HandlingUnitIdentifier]);
        }
        catch (Exception ex)
        {
            _toastManager.ShowError($"Erro impressão: {ex.Message}", "WindowArea", "");
        }
    }

    [RelayCommand(CanExecute = (nameof(CanPrintDocument)))]
    private async Task PrintDocument()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return;
        }
        if (_terminal == null)
        {
            return;
        }
        try
        {
            // Document print settings come from the terminal for the EX type; invalid settings
            // stop with a toast instead of calling the printing service.
            var printOptions = _terminal.GetDocumentPrintOptions(Common.Entities.DocumentType.EXId);
            if (!printOptions.IsValid())
            {
                _toastManager.ShowError("Definições de impressão inválidas");
                return;
            }

            await _documentPrintingService.PrintDocument(
                DocumentModel.Id!.Value,
                printOptions.Printer,
                printOptions.ReportFileId,
                printOptions.NumCopies,
                false);
        }
        catch (Exception ex)
        {
            _toastManager.ShowError($"Erro impressão: {ex.Message}");
            _logger.LogError("Error printing document: {ErrorMessage}", ex.Message);
        }
    }

    private bool CanPrintDocument()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return false;
        }
        return true;
    }

    [RelayCommand(CanExecute = (nameof(CanPrintAllLabels)))]
    private async Task PrintAllLabels()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return;
        }
        if (HandlingUnits.Count == 0)
        {
            _toastManager.ShowError("Nenhum volume paletizado para imprimir");
            return;
        }

        await TryPrintHandlingUnit();
    }

    private bool CanPrintAllLabels()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The last label is the handling unit with the highest identifier under the identifier's
    /// default ordering.
    /// </summary>
    [RelayCommand(CanExecute = (nameof(CanPrintLastLabel)))]
    private async Task PrintLastLabel()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return;
        }
        if (HandlingUnits.Count == 0)
        {
            _toastManager.ShowError("Nenhum volume paletizado para imprimir");
            return;
        }
        var hu = HandlingUnits.OrderByDescending(hu => hu.HandlingUnitIdentifier).First();
        await TryPrintHandlingUnit(hu);
    }

    private bool CanPrintLastLabel()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return false;
        }
        return true;
    }



    #endregion

    #region TextBox Input



    /// <summary>
    /// Text typed or scanned into the screen is treated as a barcode.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        await TryProcessBarcodeAsync(text);
    }



    #endregion

    #region Process Barcode



    [ObservableProperty]
    public bool isLeased;

    [ObservableProperty]
    public string leasedBy = string.Empty;


    /// <summary>
    /// Zero when idle and one while a barcode is being processed; it is used as an int because
    /// Interlocked works on it.
    /// </summary>
    private int _isProcessingBarcode;

    /// <summary>
    /// Atomically claims the flag, so a second scan arriving while one is still processing is
    /// dropped and returns false rather than running concurrently; the flag is always cleared in
    /// finally.
    /// </summary>
    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
            return false;

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }


    /// <summary>
    /// Resolves a scan into stock to add, and returns true only when a product was handed to
    /// LoadProductAsync. Nothing is read without an origin location. Exceptions become a toast and
    /// false, and anything unrecognised ends with "Codigo não encontrado".
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        try
        {
            var documentLine = SelectedLine;
            var documentLineAllocation = documentLine?.DocumentLineAllocations?.LastOrDefault();
            if (DocumentModel.OriginLocation == null)
            {
                return false;
            }
            var barcodeResult = await _barcodeProcessor.ProcessOutgoing(barcodeText);
            if (barcodeResult.BarcodeType == BarcodeType.GS1 && barcodeResult.Gs1Data == null)
            {
                _toastManager.ShowError("Codigo não encontrado", "", "");
                return false;
            }
            if (barcodeResult.BarcodeType == BarcodeType.HandlingUnit)
            {
                // A handling unit scan must match exactly one stock level at the origin location;
                // zero or several matches return false without a message, and one match loads its
                // whole quantity, packaging, lot and unit.
                var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = barcodeResult.HandlingUnitId!.Value, LocationIds = [DocumentModel.OriginLocation!.Id!.Value] }, true, true);
                if (stockLevels.Count != 1)
                {
                    return false;
                }
                var stockLevel = stockLevels.First();
                var productId = stockLevel.Product.Id!.Value;
                await LoadProductAsync(productId, stockLevel.ProductPackaging?.Id, stockLevel.Lot, stockLevel.HandlingUnit, stockLevel.Quantity);
                return true;
            }
            else if (barcodeResult.ProductId != null)
            {
                if (barcodeResult.BarcodeType == BarcodeType.GS1)
                {
                    if (barcodeResult.Gs1Data == null)
                    {
                        return false;
                    }
                    Lot? lot = null;
                    // A GS1 lot code must match exactly one lot of the product; none or several
                    // stop the scan with a toast. Without a lot code the product is loaded with no
                    // lot, and lot-tracked products then get a new lot.
                    if (!string.IsNullOrWhiteSpace(barcodeResult.Gs1Data.BatchOrLot))
                    {
                        var lotFilter = new LotFilter() { ProductId = barcodeResult.ProductId, Code = barcodeResult.Gs1Data.BatchOrLot };
                        var lots = await _lotService.GetAllAsync(filter: lotFilter);
                        if (lots.Count == 0)
                        {
                            _toastManager.ShowError("Lote não encontrado", "", "");
                            return false;
                        }
                        else if (lots.Count > 1)
                        {
                            _toastManager.ShowError("Mais do que um lote encontrado, contactar suporte tecnico", "", "");
                            return false;
                        }
                        lot = lots.First();
                    }
                    decimal qty = 1;
                    await LoadProductAsync(barcodeResult.ProductId.Value, barcodeResult.ProductPackagingId, lot, null, qty);
                    return true;
                }
                if (barcodeResult.BarcodeType == BarcodeType.DraralixBoxQR)
                {
                    if (barcodeResult.DraralixBoxQrData == null)
                    {
                        return false;
                    }
                    Lot? lot = null;
                    // When the QR data carries a GTIN, the lot is looked up by the QR's lot code
                    // for this product, with the same one-match rule as GS1; each accepted box
                    // adds a quantity of 1.
                    if (!string.IsNullOrWhiteSpace(barcodeResult.DraralixBoxQrData.Gtin))
                    {
                        var lotFilter = new LotFilter() { ProductId = barcodeResult.ProductId, Code = barcodeResult.DraralixBoxQrData.LotCode };
                        var lots = await _lotService.GetAllAsync(filter: lotFilter);
                        if (lots.Count == 0)
                        {
                            _toastManager.ShowError("Lote não encontrado", "", "");
                            return false;
                        }
                        else if (lots.Count > 1)
                        {
                            _toastManager.ShowError("Mais do que um lote encontrado, contactar suporte tecnico", "", "");
                            return false;
                        }
                        lot = lots.First();
                    }
                    decimal qty = 1;
                    await LoadProductAsync(barcodeResult.ProductId.Value, barcodeResult.ProductPackagingId, lot, null, qty);
                    return true;
                }

                // Any other barcode type resolved to a product adds one unit with no lot or
                // handling unit.
                await LoadProductAsync(barcodeResult.ProductId.Value, barcodeResult.ProductPackagingId, null, null, 1);
                return true;
            }
        }
        catch (Exception ex)
        {
            _toastManager.ShowError($"Erro interno ao ler codigo barras: {ex.Message}", "", "");
            return false;
        }
        _toastManager.ShowError("Codigo não encontrado", "", "");
        return false;
    }



    #endregion

    #region Refresh Data



    /// <summary>
    /// Lists locations under the terminal's building that hold stock, then keeps the current origin
    /// location by id if it is still listed, otherwise selects the first one, or leaves it null
    /// when the list is empty.
    /// </summary>
    protected async Task RefreshOriginLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedPavilionId = DocumentModel.OriginLocation?.Id ?? null;

            var loc = await _locationService.GetAllAsync(null, new LocationFilter() { HasStock = true, ParentId = _terminalBuilding.Id!.Value });
            selectedPavilionId = null;
            if (DocumentModel.OriginLocation != null)
            {
                selectedPavilionId = DocumentModel.OriginLocation.Id!.Value;
            }

            OriginLocations.Clear();
            foreach (var pavilion in loc)
            {
                OriginLocations.Add(pavilion);
            }

            DocumentModel.OriginLocation = null;
            if (selectedPavilionId != null)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);
            }

            if (DocumentModel.OriginLocation == null && OriginLocations.Count > 0)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
            }
        });
    }

    /// <summary>
    /// Refills the carrier list on the UI thread and reassigns it as a new list so bindings see the
    /// change; LoadDocumentAsync looks up carriers in this list.
    /// </summary>
    protected async Task RefreshCarriersAsync()
    {
        var carriers = await _carrierService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Carriers.Clear();
            foreach (var c in carriers)
            {
                Carriers.Add(c);
            }
            Carriers = new List<Carrier>(Carriers);
        });
    }



    #endregion
}
