/*
 * Drives a WPF screen for creating, editing, finishing or cancelling one RM document, and for
 * packing its received allocations onto pallet handling units and printing their labels.
 * InitializeAsync loads the reference data through RefreshData, then either builds a new document
 * (optionally imported from an RF origin document) or loads a saved one. Loading a saved document
 * takes a 30‑second lease that a timer renews, or opens the document read‑only when another
 * session holds the lease. Products enter through the search dialog or scanned barcodes via
 * LoadProductAsync, and each allocation passes through the receipt dialog. Each save goes through
 * SaveAsync and is followed by a reload through LoadDocumentAsync, which rebuilds all bound state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Shared.Util;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CloneExtensions;
using Shared.Events;
using Shared.Common.Validators;

namespace Shared.Client.Wpf.ViewModels;

public partial class DocumentRMDetailViewModel : ViewModelBase, ITextInputHandler
{
    // Services
    private readonly IApiClient _apiClient;
    private readonly BarcodeProcessor _barcodeProcessor;
    private readonly ICompanyService _companyService;
    /// <summary>
    /// Holds the per-document leases that keep two sessions from editing the same document at once.
    /// </summary>
    private readonly IDocumentLeaseStore _documentLeaseStore;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentRMDetailViewModel> _logger;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ISeriesService _seriesService;
    /// <summary>
    /// Supplies the TerminalId of the current session, which RefreshTerminal needs before any
    /// document can be prepared or loaded.
    /// </summary>
    private readonly SessionManager _sessionManager;
    private readonly ISupplierService _supplierService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;

    // Validators
    readonly DocumentValidator _documentValidator = new DocumentValidator();

    // Mappings and types
    private DocumentType? _rmDocumentType;
    /// <summary>
    /// Holds the mappings for every document type, not only RM, so each lookup also filters by the
    /// RM type's Id.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
    /// <summary>
    /// Set by RefreshData to the pallet type, and used as the type of every handling unit this
    /// screen creates.
    /// </summary>
    private HandlingUnitType? _palletHandlingUnitType;
    /// <summary>
    /// Lot types searched by code in CreateLotForProduct, where a missing code makes First throw.
    /// </summary>
    private List<LotType> _lotTypes = [];
    /// <summary>
    /// Used only to turn the TerminalId of a foreign lease into a display name for LeasedBy.
    /// </summary>
    private List<Terminal> _terminals = [];
    private Company? _company;

    // Terminal and lease state
    private Terminal? _terminal;
    /// <summary>
    /// The parent of the terminal's location when it has one, otherwise that location itself.
    /// Destination locations are limited to its children.
    /// </summary>
    private Location? _terminalBuilding;
    private Series? _terminalSeries;
    /// <summary>
    /// Set only while this instance holds the lease. It stays null while the document is shown
    /// locked by another session, and RenewDocumentLease then has nothing to renew.
    /// </summary>
    private DocumentLease? _documentLease;
    /// <summary>
    /// Fires every 15 seconds to renew a 30-second lease, so one missed tick still leaves the lease
    /// valid.
    /// </summary>
    private Timer? _timer;
    /// <summary>
    /// Guards against subscribing the update handler again each time a locked document is reloaded.
    /// </summary>
    private bool _isUpdateHandlerRegistered;

    // Constructor arguments
    private Guid? _documentId;
    /// <summary>
    /// When set on a new document, this RF document is imported as the origin, and its lines become
    /// ordered lines.
    /// </summary>
    private Guid? _fromDocumentId;

    // Navigation events
    public event Action? RequestClose;

    // UI state
    public Window? Window { get; set; }

    // Computed properties
    public bool CanChangeSupplier
    {
        // A supplier can't change once the document has lines, because those lines were chosen
        // from that supplier's products or its origin document.
        get
        {
            return !IsViewMode && DocumentModel.DocumentLines.Count == 0;
        }
    }

    public bool CanChangeOriginDocument
    {
        get
        {
            return !IsViewMode && DocumentModel.DocumentLines.Count == 0;
        }
    }

    public bool CanChangeDestinationLocation
    {
        get
        {
            // Unlike the other CanChange properties, this one ignores the line count, because
            // SaveAsync copies the header location onto every allocation when saving.
            return !IsViewMode;
        }
    }

    public bool CanChangeSupplierDocumentReference
    {
        get
        {
            return !IsViewMode && DocumentModel.DocumentLines.Count == 0;
        }
    }

    public string DocumentTitle
    {
        // A saved document shows the type description and its barcode, and an unsaved one shows a
        // create prompt with the type description.
        get
        {
            if (DocumentModel.Id.HasValue)
            {
                return _rmDocumentType?.Description + " " + DocumentModel.Barcode;
            }
            return "Criar " + _rmDocumentType?.Description;
        }
    }

    public bool IsConfirmButtonVisible
    {
        // These visibility properties are not tied to DocumentModel notifications, so
        // RefreshVisibilities raises them after each model or status change.
        get
        {
            return DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft";
        }
    }

    public bool IsCancelDocumentButtonVisible
    {
        // Cancelling also requires a saved document, because a draft that was never saved has
        // nothing to cancel on the server.
        get
        {
            return DocumentModel.Id.HasValue && (DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft");
        }
    }

    public bool IsViewMode
    {
        get
        {
            // Read-only when another session holds the lease (IsLocked) or when the status is
            // final (IsClosed). Every CanExecute method and CanChange property checks this.
            return DocumentModel.IsLocked || IsClosed;
        }
    }


    /// <summary>
    /// Replacing the whole model refreshes every dependent property and command. Changes inside the
    /// model reach them only through OnDocumentModelChanged's subscriptions.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintAllLabelsCommand))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [NotifyPropertyChangedFor(nameof(CanChangeSupplier))]
    [NotifyPropertyChangedFor(nameof(CanChangeOriginDocument))]
    [NotifyPropertyChangedFor(nameof(CanChangeDestinationLocation))]
    [NotifyPropertyChangedFor(nameof(CanChangeSupplierDocumentReference))]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]
    [NotifyCanExecuteChangedFor(nameof(AddProductCommand))]
    private DocumentModel documentModel = new DocumentModel();

    /// <summary>
    /// Handling units referenced by the document's allocations. LoadDocumentAsync rebuilds it, and
    /// pallets created here are appended so the receipt dialog can offer them.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<HandlingUnit> handlingUnits = [];

    [ObservableProperty]
    private ObservableCollection<DocumentStatus> documentStatuses = [];

    [ObservableProperty]
    public ObservableCollection<Location> destinationLocations = [];

    /// <summary>
    /// A plain List raises no change notifications of its own, so RefreshSeries assigns a new
    /// instance to make bindings reload.
    /// </summary>
    [ObservableProperty]
    public List<Series> series = [];

    /// <summary>
    /// The line that scans and product additions go into. RemoveLine and PackLines re-evaluate
    /// their CanExecute when it changes.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    public DocumentLineModel? selectedLine;

    [ObservableProperty]
    private Document? originDocument;

    /// <summary>
    /// Used as a 0/1 flag through Interlocked, so that only one barcode is processed at a time.
    /// </summary>
    private int _isProcessingBarcode;


    /// <summary>
    /// Set from the IsFinal flag of the current status's mapping for RM. It is not changed by the
    /// lease.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanChangeSupplier))]
    [NotifyPropertyChangedFor(nameof(CanChangeOriginDocument))]
    [NotifyPropertyChangedFor(nameof(CanChangeDestinationLocation))]
    [NotifyPropertyChangedFor(nameof(CanChangeSupplierDocumentReference))]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]
    [NotifyCanExecuteChangedFor(nameof(AddDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    private bool isClosed = false;

    /// <summary>
    /// True when the loaded document is leased by another session. LeasedBy then holds that
    /// terminal's name.
    /// </summary>
    [ObservableProperty]
    public bool isLeased = false;

    [ObservableProperty]
    public string leasedBy = string.Empty;


    // Constructor
    public DocumentRMDetailViewModel(
          Guid? documentId = null,
          Guid? fromDocumentId = null)
    {
        // Each service is resolved from the service locator, and GetRequiredService fails
        // construction if one is not registered.
        _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _companyService = ServiceLocator.GetRequiredService<ICompanyService>();
        _documentLeaseStore = ServiceLocator.GetRequiredService<IDocumentLeaseStore>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentRMDetailViewModel>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _sequenceCounterService = ServiceLocator.GetRequiredService<ISequenceCounterService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();

        // Only the ids are stored here. Loading waits for InitializeAsync, which needs async
        // calls.
        _documentId = documentId;
        _fromDocumentId = fromDocumentId;
    }

    // Initialization
    protected override async Task InitializeAsync()
    {
        // Any failure during setup is logged, shown, and closes the screen, so a half-initialized
        // document is never editable.
        try
        {
            await _barcodeProcessor.InitializeAsync();
            // Must finish before either branch, because both read the statuses, series, locations,
            // terminal and mappings that RefreshData fills.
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
            _messageDialogService.Show(ex.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// First throws if there is no RM document type or pallet handling unit type. The exception
    /// then reaches InitializeAsync and closes the screen.
    /// </summary>
    protected async Task RefreshData()
    {
        _company = await _companyService.GetAsync();

        var allDocumentTypes = await _documentTypeService.GetAllAsync();
        _rmDocumentType = allDocumentTypes.First(t => t.Code == "RM");

        _terminals = await _terminalService.GetAllAsync(includes: null);
        _lotTypes = await _lotTypeService.GetAllAsync(includes: null);
        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync(includes: null);

        var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync(includes: null);
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

        // Statuses need _rmDocumentType, and destination locations need _terminalBuilding from
        // RefreshTerminal. Only the last two loads are independent, so only those run in parallel.
        await RefreshDocumentStatuses();
        await RefreshTerminal();

        await Task.WhenAll(
            RefreshDestinationLocations(),
            RefreshSeries()
        );
    }

    protected async Task RefreshDocumentStatuses()
    {
        var include = new string[]
        {
            nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)
        };

        // Load document statuses
        var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(
            _rmDocumentType!.Id!.Value,
            include
        );

        // Statuses are listed in their mapping SortOrder, and mappings whose status did not load
        // are skipped.
        var documentStatuses = documentTypeDocumentStatusMappings
            .OrderBy(dsm => dsm.SortOrder)
            .Where(dsm => dsm.DocumentStatus != null)
            .Select(dsm => dsm.DocumentStatus!)
            .ToList();

        // Bound collections are changed on the UI thread, since a WPF-bound ObservableCollection
        // can't be modified from another thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DocumentStatuses.Clear();
            foreach (var documentStatus in documentStatuses) DocumentStatuses.Add(documentStatus);
        });
    }

    protected async Task RefreshTerminal()
    {
        // Throws if the session has no terminal, or if the terminal lacks a series or a location.
        // All three are required to build documents.
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal!.SeriesId!.Value);
        _terminalBuilding = await _locationService.FindByIdAsync(_terminal!.LocationId!.Value);

        // Climbs only one level. For a terminal at a dock whose parent is a warehouse, the
        // warehouse becomes the building.
        if (_terminalBuilding.ParentId.HasValue)
        {
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
        }
    }

    protected async Task RefreshSeries()
    {
        // Load series
        var seriesList = await _seriesService.GetAllAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The selected series Id is remembered before the list is rebuilt, so the model ends
            // up pointing at the new instance with that Id, or at null if it no longer exists.
            var selectedSeriesId = DocumentModel.Series?.Id;

            Series.Clear();
            foreach (var series in seriesList) Series.Add(series);
            Series = new List<Series>(Series);

            DocumentModel.Series = selectedSeriesId != null ? Series.FirstOrDefault(s => s.Id == selectedSeriesId) : null;
        });
    }

    protected async Task RefreshDestinationLocations()
    {
        // Load destination locations
        var locations = await _locationService.GetAllAsync(
            filter: new LocationFilter
            {
                HasStock = true,
                ParentId = _terminalBuilding!.Id!.Value
            }
        );

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Same reselection as in RefreshSeries. A previously chosen location that is no longer
            // listed leaves DestinationLocation null.
            var selectedDestinationLocationId = DocumentModel.DestinationLocation?.Id;

            DestinationLocations.Clear();
            foreach (var location in locations) DestinationLocations.Add(location);

            DocumentModel.DestinationLocation = selectedDestinationLocationId != null ? DestinationLocations.FirstOrDefault(p => p.Id == selectedDestinationLocationId) : null;
        });
    }

    // Methods:
    // GetInitialDocumentStatus, RefreshVisibilities
    private DocumentStatus GetInitialDocumentStatus()
    {
        // First throws if RM has no initial mapping, or if that status is missing from
        // DocumentStatuses.
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rmDocumentType?.Id && m.IsInitial);
        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// Raised by hand because these two properties depend on DocumentStatus and Id of the model,
    /// which the generated notifications don't cover.
    /// </summary>
    private void RefreshVisibilities()
    {
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    // Methods:
    // ImportOriginDocument, CreateNewDocument, PrepareNewDocumentAsync, LoadDocumentAsync
    private async Task ImportOriginDocument(Guid originDocumentId, DocumentModel documentModel)
    {
        // Only an RF document can be an origin. Its supplier and reference are copied onto the new
        // document before the lines are converted.
        var document = await _documentService.FindByIdAsync(originDocumentId, DocumentUtil.DocumentIncludes);
        if (document == null)
            throw new Exception("Documento Origem não encontrado");

        if (document.DocumentTypeId != DocumentType.RFId)
            throw new Exception("Documento Origem inválido");

        documentModel.Supplier = document.Supplier;
        documentModel.SupplierDocumentReference = document.SupplierDocumentReference;

        // The dictionary stays empty here, so GetValueOrDefault yields 0 and a line is kept
        // whenever its Quantity is above zero.
        var orderedQuantity = new Dictionary<Guid, decimal>();
        var lineNumber = 1;
        foreach (var newDocumentLine in document.DocumentLines)
        {
            if (newDocumentLine.Quantity - orderedQuantity.GetValueOrDefault(newDocumentLine.Id!.Value, 0) > 0)
            {
                newDocumentLine.OrderedQuantity = newDocumentLine.Quantity;
                newDocumentLine.Quantity = 0;
                newDocumentLine.OriginDocumentId = document.Id!.Value;
                newDocumentLine.OriginDocumentLineNumber = newDocumentLine.LineNumber;
                newDocumentLine.LineNumber = lineNumber;

                // The origin line's Id moves to OriginDocumentLineId and is cleared, so saving
                // creates a new line that links back to the origin instead of overwriting it.
                newDocumentLine.OriginDocumentLineId = newDocumentLine.Id;
                newDocumentLine.Id = null;

                documentModel.DocumentLines.Add(new DocumentLineModel(newDocumentLine));

                lineNumber++;
            }
        }

        OriginDocument = document;
    }

    private async Task PrepareNewDocumentAsync(Guid? originDocumentId = null)
    {
        // The new document defaults to today's date, the first destination location, the initial
        // RM status and the terminal's series, so RefreshData must have run first.
        var newDocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DestinationLocation = DestinationLocations.FirstOrDefault(),
            DocumentStatus = GetInitialDocumentStatus(),
            DocumentType = _rmDocumentType,
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
        };

        if (originDocumentId != null)
        {
            await ImportOriginDocument(originDocumentId!.Value, newDocumentModel);
        }

        // Assigned only after the import, so OnDocumentModelChanged subscribes to the finished
        // model, and the origin lines raise no per-line notifications before that.
        DocumentModel = newDocumentModel;

        var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rmDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;

        RefreshVisibilities();
    }

    public async Task LoadDocumentAsync(Guid documentId)
    {
        // Loads with the RM includes. A missing document or a null line collection aborts with an
        // exception.
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentRMIncludes);

        if (document == null)
            throw new Exception("Documento não encontrado");

        if (document.DocumentLines == null)
            throw new Exception("Documento sem linhas");

        var documentModel = new DocumentModel(document);

        // Lock
        var existingLease = await _documentLeaseStore.FindByDocumentIdAsync(documentModel.Id!.Value);
        // A lease counts as foreign when no lease is held here, or when its session differs from
        // the one held. A reload by the lease holder falls to the else branch and acquires again.
        if (existingLease != null && _documentLease?.SessionId != existingLease.SessionId)
        {
            documentModel.IsLocked = true;
            IsLeased = true;
            LeasedBy = _terminals.FirstOrDefault(t => t.Id == existingLease.TerminalId)?.Name ?? "Desconhecido";

            // While locked, every update event for this document reloads it, so the read-only view
            // follows the other terminal's edits and picks up the lease once it is released. The
            // handler is registered only once.
            if (!_isUpdateHandlerRegistered)
            {
                _isUpdateHandlerRegistered = true;
                RegisterDisposable(_entityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(evt =>
                {
                    // The captured model belongs to the call that registered the handler, but its
                    // Id is the same document Id on every reload, so the filter stays correct.
                    if (documentModel?.Id != evt.EntityId) return;
                    _ = LoadDocumentAsync(evt.EntityId);
                }));
            }
        }
        else
        {
            // Acquires a 30-second lease for this terminal. The previous timer is disposed and the
            // Connected handler is removed before it is added again, so repeated loads never stack
            // renewals.
            existingLease = await _documentLeaseStore.AcquireAsync(
                documentModel.Id!.Value,
                _terminal!.Id!.Value,
                TimeSpan.FromSeconds(30)
            );

            _documentLease = existingLease;
            _apiClient.Connected -= RenewDocumentLease;
            _apiClient.Connected += RenewDocumentLease;

            _timer?.Dispose();
            // The callback is static and gets the view model through the timer's state argument,
            // so the lambda captures nothing and the fire-and-forget renewal runs on a timer
            // thread.
            _timer = new Timer(static (s) =>
            {
                _ = ((DocumentRMDetailViewModel)s!).RenewDocumentLease();
            },
            this,
            TimeSpan.FromSeconds(15),
            TimeSpan.FromSeconds(15));
        }

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The new model replaces the old one inside the UI callback, which also swaps its
            // event subscriptions through OnDocumentModelChanged.
            DocumentModel = documentModel;

            // Refresh Models
            if (DocumentModel.DocumentStatus != null)
            {
                // The loaded status is matched to the instance in DocumentStatuses so bindings can
                // select it. An unknown status is added to the list instead.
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

            // Handling Units
            var destinationHandlingUnitIds = document.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations ?? [])
                .Where(dla => dla.DestinationHandlingUnitId != null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .ToList();

            var handlingUnits = await _handlingUnitService.GetByIdsAsync(destinationHandlingUnitIds);
            HandlingUnits.Clear();
            foreach (var handlingUnit in handlingUnits) HandlingUnits.Add(handlingUnit);

            // Retrieve Origin Document
            var originDocumentIds = document.DocumentLines
                .Where(dl => dl.OriginDocumentId != null)
                .Select(dl => dl.OriginDocumentId)
                .Distinct()
                .Select(id => id!.Value)
                .ToList();

            // An RM document may draw on at most one origin document. Lines pointing to two or
            // more make the load throw.
            if (originDocumentIds.Count > 1)
                throw new Exception($"Documento possui mais de um documento origem, o que não é permitido para este tipo de documento");

            if (originDocumentIds.Count > 0)
            {
                var originDocument = await _documentService.FindByIdAsync(originDocumentIds.First());
                OriginDocument = originDocument;
            }

            // IsClosed is taken from the reloaded status, so after finishing or cancelling the
            // view becomes read-only.
            var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rmDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = documentStatusMapping.IsFinal;
            RefreshVisibilities();
        });
    }

    /// <summary>
    /// Does nothing while offline. The Connected event calls it again when the connection returns.
    /// </summary>
    private async Task RenewDocumentLease()
    {
        if (!_apiClient.IsConnected)
        {
            return;
        }

        // Renewal can return null when the lease is lost. The second check then tries to acquire a
        // fresh lease for the current document.
        if (_documentLease != null)
        {
            _documentLease = await _documentLeaseStore.RenewAsync(_documentLease, TimeSpan.FromSeconds(30));
        }

        if (_documentLease == null)
        {
            _documentLease = await _documentLeaseStore.AcquireAsync(
                DocumentModel.Id!.Value,
                _terminal!.Id!.Value,
                TimeSpan.FromSeconds(30)
            );
        }
    }

    // Events:
    // DocumentLines_CollectionChanged, DocumentModel_PropertyChanged
    private void DocumentLines_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(CanChangeSupplier));
        OnPropertyChanged(nameof(CanChangeOriginDocument));
        OnPropertyChanged(nameof(CanChangeDestinationLocation));
        OnPropertyChanged(nameof(CanChangeSupplierDocumentReference));
    }

    /// <summary>
    /// Forwards only the model properties that affect command availability or view mode. Other
    /// property names are ignored.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(BaseEntityModel<Document>.IsChanged):
                SaveCommand.NotifyCanExecuteChanged();
                return;
            case nameof(DocumentModel.Supplier):
                AddProductCommand.NotifyCanExecuteChanged();
                return;
            case nameof(DocumentModel.IsLocked):
                OnPropertyChanged(nameof(IsViewMode));
                EditDocumentLineAllocationCommand.NotifyCanExecuteChanged();
                DuplicateDocumentLineAllocationCommand.NotifyCanExecuteChanged();
                DeleteDocumentLineAllocationCommand.NotifyCanExecuteChanged();
                AddProductCommand.NotifyCanExecuteChanged();
                RemoveLineCommand.NotifyCanExecuteChanged();
                return;
        }
    }

    /// <summary>
    /// Moves the handlers from the old model to the new one, so a replaced model no longer drives
    /// this view and its line collection.
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel newValue)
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

    // Methods:
    // SupplierSearch, SupplierClear
    [RelayCommand]
    private async Task SupplierSearch()
    {
        // Only active suppliers are offered. The chosen supplier is reloaded with its edit
        // includes, because AddProduct reads its SupplierProductTypes.
        var filter = new SupplierFilter
        {
            IsActive = true,
        };

        var dialog = new SupplierSearchDialog(filter);

        if (dialog.ShowDialog() != null && dialog.Result != null)
        {
            var include = SupplierUtil.EditIncludes;

            var supplier = await _supplierService.FindByIdAsync(dialog.Result.Id!.Value, include);
            DocumentModel.Supplier = supplier;
        }
    }

    [RelayCommand]
    private void SupplierClear()
    {
        DocumentModel.Supplier = null;
    }

    // Methods:
    // OriginDocumentSearch, OriginDocumentClear
    [RelayCommand]
    private async Task OriginDocumentSearch()
    {
        // Only RF documents of the current supplier are searched. The dialog's result then becomes
        // the origin, and its lines are appended through ImportOriginDocument.
        var dialog = new DocumentRFSearchDialog(DocumentModel.Supplier);
        if (dialog.ShowDialog() != null && dialog.Result != null)
        {
            OriginDocument = dialog.Result;
            DocumentModel.Supplier = OriginDocument.Supplier;
            DocumentModel.SupplierDocumentReference = OriginDocument.SupplierDocumentReference;
            await ImportOriginDocument(OriginDocument.Id!.Value, DocumentModel);
        }
    }

    [RelayCommand]
    private void OriginDocumentClear()
    {
        // Clears every line, not only the imported ones, because CanChangeOriginDocument allows
        // this only while there are no lines.
        OriginDocument = null;
        DocumentModel.DocumentLines.Clear();
    }

    // Methods:
    // AddDocumentLineAllocation
    [RelayCommand(CanExecute = nameof(CanAddDocumentLineAllocation))]
    public async Task AddDocumentLineAllocation(DocumentLineModel documentLineModel)
    {
        // Lot-tracked products get a fresh lot before the dialog opens, so the receipt dialog can
        // edit its data.
        if (documentLineModel.Product == null)
            return;

        Lot? lot = null;
        // If StockTrackingType is Lot,
        // Generate a new Lot
        if (documentLineModel.Product.StockTrackingTypeId == StockTrackingType.LotId)
        {
            lot = CreateLotForProduct(documentLineModel.Product.GetEntity());
        }

        var newDocumentLineAllocation = await ShowDocumentLineAllocationReceiptDialog(
            new DocumentLineAllocation
            {
                Product = documentLineModel.Product.GetEntity(),
                UOM = documentLineModel.UOM,
                Lot = lot
            },
            documentLineModel.GetEntity());

        if (newDocumentLineAllocation == null)
            return;

        var modelsToAdd = new List<DocumentLineAllocationModel>();
        var newDocumentLineAllocationModel = new DocumentLineAllocationModel(newDocumentLineAllocation);
        modelsToAdd.Add(newDocumentLineAllocationModel);

        // With AutoPack, a quantity of N is split into N allocations of 1, each with its own
        // pallet. For a quantity of 3, the original is set to 1 and the loop at i = 1 and 2 adds
        // two clones, which also have quantity 1.
        if (newDocumentLineAllocationModel.SelectedUomOption.AutoPack)
        {
            var documentLineAllocationQuantity = newDocumentLineAllocationModel.Quantity;
            newDocumentLineAllocationModel.Quantity = 1;
            for (int i = 1; i < documentLineAllocationQuantity; i++)
            {
                var documentLineAllocation = newDocumentLineAllocationModel.GetEntity().GetClone();
                modelsToAdd.Add(new DocumentLineAllocationModel(documentLineAllocation));
            }

            foreach (var modelToAdd in modelsToAdd)
            {
                // If creating a handling unit fails, a warning is shown and that allocation is
                // added without a destination unit.
                var destinationHandlingUnit = await TryCreateHandlingUnitAsync();
                if (destinationHandlingUnit == null) continue;
                HandlingUnits.Add(destinationHandlingUnit);
                modelToAdd.DestinationHandlingUnit = destinationHandlingUnit;
            }
        }

        foreach (var modelToAdd in modelsToAdd)
        {
            documentLineModel.DocumentLineAllocations.Add(modelToAdd);
        }

        // Line totals are recomputed from the allocations after every add, edit or delete.
        documentLineModel.RecalculateQuantity();
    }

    private bool CanAddDocumentLineAllocation(DocumentLineModel? documentLine)
    {
        if (IsViewMode) return false;
        return true;
    }

    // Methods:
    // EditDocumentLineAllocation
    [RelayCommand(CanExecute = nameof(CanEditDocumentLineAllocation))]
    public async Task EditDocumentLineAllocation(DocumentLineAllocationModel? documentLineAllocation)
    {
        // The owning line is found by reference, so the same allocation model must still be in the
        // line's collection.
        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.DocumentLineAllocations.Any(dla => dla == documentLineAllocation));
        if (documentLine == null)
            return;

        // The dialog edits a clone, so cancelling leaves the original allocation untouched.
        var updatedDocumentLineAllocation = documentLineAllocation!.GetEntity().GetClone();
        var result = await ShowDocumentLineAllocationReceiptDialog(updatedDocumentLineAllocation, documentLine.GetEntity());

        if (result == null)
            return;

        var index = documentLine.DocumentLineAllocations.IndexOf(documentLineAllocation!);
        if (index == -1)
            return;

        // Assigning by index keeps the allocation in its place in the grid.
        documentLine.DocumentLineAllocations[index] = new DocumentLineAllocationModel(result);
        documentLine.DocumentLineAllocations.Remove(documentLineAllocation!);

        documentLine.RecalculateQuantity();
    }

    private bool CanEditDocumentLineAllocation(DocumentLineAllocationModel? documentLineAllocation)
    {
        if (IsViewMode) return false;
        return true;
    }

    // Methods:
    // DeleteDocumentLineAllocation
    [RelayCommand(CanExecute = nameof(CanDeleteDocumentLineAllocation))]
    public async Task DeleteDocumentLineAllocation(DocumentLineAllocationModel? documentLineAllocation)
    {
        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.DocumentLineAllocations.Any(dla => dla == documentLineAllocation));
        if (documentLine == null)
            return;

        documentLine.DocumentLineAllocations.Remove(documentLineAllocation!);

        documentLine.RecalculateQuantity();

        // The line stays, even when empty, while it carries an ordered quantity from an origin
        // document. Only an unordered line with no allocations left is removed.
        if (documentLine.OrderedQuantity > 0) return;
        if (documentLine.DocumentLineAllocations?.Count > 0) return;

        DocumentModel.DocumentLines.Remove(documentLine);
    }

    private bool CanDeleteDocumentLineAllocation(DocumentLineAllocationModel? documentLineAllocation)
    {
        if (IsViewMode) return false;
        return true;
    }

    // Methods:
    // DuplicateDocumentLineAllocation
    [RelayCommand(CanExecute = nameof(CanDuplicateDocumentLineAllocation))]
    public async Task DuplicateDocumentLineAllocation(DocumentLineAllocationModel? documentLineAllocation)
    {
        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.DocumentLineAllocations.Any(dla => dla == documentLineAllocation));
        if (documentLine == null)
            return;

        // Only allocations packed here (with a destination and no origin handling unit) can be
        // duplicated onto a new pallet.
        if (documentLineAllocation!.OriginHandlingUnit != null) return;
        if (documentLineAllocation!.DestinationHandlingUnit == null) return;

        // The clone's Id is cleared so saving inserts a new allocation, and its destination is
        // replaced by a new pallet created with the source's PackSpec.
        var entityClone = documentLineAllocation!.GetEntity().GetClone();
        entityClone.Id = null;
        entityClone.DestinationHandlingUnit = null;

        var newHandlingUnit = await TryCreateHandlingUnitAsync(documentLineAllocation.DestinationHandlingUnit.PackSpec);

        if (newHandlingUnit == null)
            return;

        HandlingUnits.Add(newHandlingUnit);

        entityClone.DestinationHandlingUnit = newHandlingUnit;

        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel(entityClone));

        documentLine.RecalculateQuantity();

        // The new unit's Id is kept before saving, because the reload rebuilds HandlingUnits with
        // new instances and this Id is used to find the saved unit and print its label.
        var huGuid = newHandlingUnit.Id!.Value;
        var result = await SaveAsync();

        if (result == null)
            return;

        await LoadDocumentAsync(result.Value);

        var handlingUnit = HandlingUnits.FirstOrDefault(hu => hu.Id == huGuid);
        if (handlingUnit != null)
        {
            await TryPrintHandlingUnit(handlingUnit);
        }
    }

    private bool CanDuplicateDocumentLineAllocation(DocumentLineAllocationModel? documentLineAllocation)
    {
        // WPF may pass null for CanExecute when a command has no parameter; that yields false.
        if (documentLineAllocation?.OriginHandlingUnit != null) return false;
        if (documentLineAllocation?.DestinationHandlingUnit == null) return false;

        return true;
    }

    // Methods:
    // AddProduct
    [RelayCommand(CanExecute = nameof(CanAddProduct))]
    public async Task AddProduct()
    {
        if (IsViewMode) return;
        if (DocumentModel.Supplier == null) return;

        // The search is limited to the supplier's product types and excludes products that already
        // have a line, so a product always maps to a single line.
        var productTypeIds = DocumentModel.Supplier.SupplierProductTypes
            .Where(spt => spt.ProductTypeId.HasValue)
            .Select(spt => spt.ProductTypeId!.Value)
            .ToList();

        var excludedProductIds = DocumentModel.DocumentLines
            .Where(dl => dl.Product != null)
            .Select(dl => dl.Product!.Id!.Value)
            .Distinct()
            .ToList();

        // Search
        var filter = new ProductFilter
        {
            ProductTypeIds = productTypeIds,
            ExcludedIds = excludedProductIds
        };
        var dialog = new ProductSearchDialog(filter);

        if (dialog.ShowDialog() == null || dialog.Result == null)
            return;

        // Load
        await LoadProductAsync(dialog.Result.Id!.Value, null, null, null, 0, false);
    }

    private bool CanAddProduct()
    {
        if (IsViewMode) return false;
        if (DocumentModel.Supplier == null) return false;
        return true;
    }

    // Methods:
    // RemoveLine
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public void RemoveLine()
    {
        if (SelectedLine == null)
            return;

        // Lines imported from the origin document can't be removed.
        if (SelectedLine.OriginDocumentId != null)
            return;

        // Selection moves to the next line at the same index, or to the last line. With 3 lines
        // and index 2 removed, Min(2, 1) selects index 1.
        var index = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        DocumentModel.DocumentLines.Remove(SelectedLine);

        if (DocumentModel.DocumentLines.Count == 0)
            return;

        var newSelectedIndex = Math.Min(index, DocumentModel.DocumentLines.Count - 1);
        SelectedLine = DocumentModel.DocumentLines[newSelectedIndex];
    }

    private bool CanRemoveLine()
    {
        if (IsViewMode) return false;
        if (SelectedLine == null) return false;
        if (SelectedLine.OriginDocumentId != null) return false;

        return true;
    }

    /// <summary>
    /// Returns null after showing the validation message when the shared utility refuses to create
    /// a unit. Callers skip or abort on null.
    /// </summary>
    private async Task<HandlingUnit?> TryCreateHandlingUnitAsync(PackSpec? packSpec = null)
    {
        var handlingUnitResult = await DocumentUtil.TryCreateHandlingUnitAsync(
            DocumentModel,
            _company!,
            _palletHandlingUnitType!.Id!.Value,
            _sequenceCounterService,
            _handlingUnitService);

        if (handlingUnitResult.Ok)
            return handlingUnitResult.Value;

        _messageDialogService.Show(
            handlingUnitResult.FirstErrorMessage(),
            "Erro Validação",
            MessageDialogButton.OK,
            MessageDialogIcon.Warning);

        return null;
    }

    // Methods:
    // PackLines
    [RelayCommand(CanExecute = nameof(CanPackLines))]
    public async Task PackLines()
    {
        // Get products without destination handling unit
        var documentLineAllocations = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnit == null)
            .ToList();

        if (documentLineAllocations.Count() == 0)
        {
            _messageDialogService.Show(
                "Não existem produtos para paletizar",
                "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Warning);

            return;
        }

        // By default all unpacked allocations go onto one pallet. For outgoing document types
        // there is one pallet per product: three allocations of products A, A and B give two
        // pallets.
        IEnumerable<List<DocumentLineAllocationModel>> allocationGroups = [documentLineAllocations];

        if (DocumentModel.DocumentType!.OperationType == OperationType.Outgoing)
        {
            // Group by product
            allocationGroups = documentLineAllocations
                .GroupBy(dla => dla.Product.Id)
                .Select(g => g.ToList());
        }

        var created = new List<HandlingUnit>();
        // Combine allocations in order to generate a handling unit to paletize them
        foreach (var group in allocationGroups)
        {
            var handlingUnit = await TryCreateHandlingUnitAsync();
            if (handlingUnit != null)
            {
                HandlingUnits.Add(handlingUnit);
                created.Add(handlingUnit);

                // Assign the handling Unit
                foreach (var documentLineAllocation in group)
                {
                    documentLineAllocation.DestinationHandlingUnit = handlingUnit;
                }
            }
        }

        // Saving before printing gives the new handling units a persisted document to print from.
        // Labels are printed one unit at a time.
        await Save();

        foreach (var hu in created)
            await TryPrintHandlingUnit(hu);
    }

    private bool CanPackLines()
    {
        if (IsViewMode) return false;
        return true;
    }

    // Methods:
    // Cancel
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows only the validator's first reason and returns false, so the caller abandons the save.
    /// </summary>
    protected bool Validate(Document document)
    {
        var validationResult = _documentValidator.Validate(document);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason!, "Erro Validação");
            return false;
        }

        return true;

    }

    private async Task<Guid?> SaveAsync(DocumentStatus? newDocumentStatus = null)
    {
        // The header destination location is written onto every allocation before cloning, so all
        // allocations are saved to the location shown on the document.
        foreach (var documentLine in DocumentModel.DocumentLines)
        {
            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
            {
                documentLineAllocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }

        // A clone is saved, so the status override and line filtering never change the bound
        // model. If the save fails, the screen keeps its previous status.
        var documentClone = DocumentModel.GetEntity().GetClone();
        if (newDocumentStatus != null)
        {
            documentClone.DocumentStatus = newDocumentStatus;
            documentClone.DocumentStatusId = newDocumentStatus.Id;
        }

        // Add product lines
        documentClone.DocumentLines = documentClone.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Value || dl.DocumentLineType == DocumentLineType.Discount || dl.Product != null).ToList();

        if (!Validate(documentClone))
            return null;

        IsBusy = true;
        try
        {
            var result = await _documentService.SaveDocumentAsync(documentClone);
            return result;
        }
        catch (Exception ex)
        {
            // The whole inner-exception chain is logged and shown, one message per line.
            var sb = new StringBuilder();
            var exx = ex;
            while (exx != null)
            {
                sb.AppendLine(exx.Message);
                exx = exx.InnerException;
            }
            _logger.LogError("Error saving document: {ErrorMessage}", sb.ToString());
            _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
            return null;
        }
        finally
        {
            IsBusy = false;
        }
    }

    // Methods:
    // Save
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        // The message is chosen before saving, because a new document has an Id once it is saved
        // and reloaded.
        var message = DocumentModel.Id == null ? "Documento Criado!" : "Documento Atualizado!";
        var result = await SaveAsync();
        if (result == null)
            return;

        // Reloading with the returned Id refreshes Ids, statuses, handling units and the lease
        // from the server's version.
        await LoadDocumentAsync(result.Value);
        _toastManager.Show(message, "Successo", "WindowArea");
    }

    protected bool CanSave()
    {
        if (IsViewMode) return false;
        // The save stays disabled until the model reports a change, and
        // DocumentModel_PropertyChanged re-evaluates it on IsChanged.
        if (!DocumentModel.IsChanged) return false;
        return true;
    }

    // Methods:
    // SaveAndFinish
    [RelayCommand(CanExecute = nameof(CanSaveAndFinish))]
    public async Task SaveAndFinish()
    {
        // First throws if no status has the code "finished" in the list loaded for RM.
        var documentStatus = DocumentStatuses.First(ds => ds.Code == "finished");

        // A line is unsatisfied when its allocations add up to less than ordered. Ordered 10 with
        // allocations of 4 and 5 (9) asks for confirmation.
        var unsatisfiedLines = DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity > (dl.DocumentLineAllocations ?? []).Sum(dla => dla.Quantity));
        if (unsatisfiedLines)
        {
            var showWarning = _messageDialogService.Show(
                    "Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?",
                    "Confirmação",
                    MessageDialogButton.OKCancel,
                    icon: MessageDialogIcon.Question);

            if (showWarning == MessageDialogResult.Cancel) return;
        }

        var result = await SaveAsync(documentStatus);
        if (result == null)
            return;

        await LoadDocumentAsync(result.Value);
        _toastManager.Show("Documento Finalizado!", "Successo", "WindowArea");
    }

    protected bool CanSaveAndFinish()
    {
        if (IsViewMode) return false;
        if (DocumentModel.DocumentStatus == null) return false;
        // Only draft or open documents can be finished or cancelled. Any other status disables the
        // command.
        if (!new List<string>() { "draft", "open" }.Contains(DocumentModel.DocumentStatus.Code)) return false;

        return true;
    }

    // Methods:
    // CancelDocument
    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        var showWarning = _messageDialogService.Show(
                "Tem a certeza que quer cancelar este documento?" +
                "\nEsta ação não pode ser anulada.",
                "Confirmação",
                MessageDialogButton.YesNo,
                icon: MessageDialogIcon.Question);

        // Anything but an explicit Yes leaves the document unchanged.
        if (showWarning != MessageDialogResult.Yes) return;

        var documentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");

        var result = await SaveAsync(documentStatus);
        if (result == null)
            return;

        await LoadDocumentAsync(result.Value);
        _toastManager.Show("Documento Cancelado!", "Successo", "WindowArea");
    }

    protected bool CanCancelDocument()
    {
        if (IsViewMode) return false;
        if (DocumentModel.DocumentStatus == null) return false;
        if (!new List<string>() { "draft", "open" }.Contains(DocumentModel.DocumentStatus.Code)) return false;

        return true;
    }

    // Methods:
    // PrintDocument
    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private void PrintDocument()
    {
        if (!DocumentModel.Id.HasValue) return;
    }

    private bool CanPrintDocument()
    {
        if (!DocumentModel.Id.HasValue) return false;
        return true;
    }

    // Methods:
    // PrintAllLabelsCommand - Reprint all handling unit labels
    private async Task<PrintOptions?> GetPalletLabelsPrintOptionsAsync()
    {
        // Try to use terminal settings first
        var apiPrintJobOptions = new PrintOptions(
            PrinterType: PrinterType.API,
            Printer: _terminal?.PalletLabelPrinter ?? "",
            PrinterTerminalId: null,
            ReportFileId: _terminal?.PalletLabelReport ?? "",
            NumCopies: Math.Max(_terminal?.PalletLabelNumCopies ?? 1, 1));

        // If terminal settings are valid, use them directly
        if (apiPrintJobOptions.IsValid())
        {
            return apiPrintJobOptions;
        }

        // Otherwise, show dialog to configure print settings
        var dialog = new ReportTypePrintSettingsDialog("palletlabels", apiPrintJobOptions.Printer, apiPrintJobOptions.ReportFileId);
        dialog.ShowDialog();

        if (dialog.DialogResult != true || dialog.Result == null)
        {
            return null;
        }

        // Save the settings for future use
        await SavePalletLabelsPrintOptions(dialog.Result);

        return dialog.Result;
    }

    /// <summary>
    /// The choice is applied to the cached terminal and to a freshly loaded copy with edit
    /// includes. Only the copy is saved.
    /// </summary>
    private async Task SavePalletLabelsPrintOptions(PrintOptions printOptions)
    {
        var terminal = _terminal;
        if (terminal == null || !printOptions.IsValid())
            return;

        // Update terminal settings for pallet labels
        terminal.PalletLabelPrinter = printOptions.Printer;
        terminal.PalletLabelReport = printOptions.ReportFileId;
        terminal.PalletLabelNumCopies = printOptions.NumCopies;

        // Save terminal
        var include = TerminalUtil.EditIncludes;
        var terminalToEdit = await _terminalService.FindByIdAsync(terminal.Id!.Value, include);

        if (terminalToEdit != null)
        {
            terminalToEdit.PalletLabelPrinter = printOptions.Printer;
            terminalToEdit.PalletLabelReport = printOptions.ReportFileId;
            terminalToEdit.PalletLabelNumCopies = printOptions.NumCopies;
            await _terminalService.SaveAsync(terminalToEdit);
        }
    }


    private async Task TryPrintHandlingUnit(HandlingUnit? handlingUnit = null)
    {
        // A cancelled settings dialog ends the print quietly.
        var printOptions = await GetPalletLabelsPrintOptionsAsync();

        if (printOptions == null) return;

        try
        {
            // Print errors, including a document without an Id, become a toast and are not thrown
            // to the command.
            var documentId = DocumentModel.Id!.Value;
            var printer = printOptions.Printer;
            var reportFileId = printOptions.ReportFileId;
            int numCopies = printOptions.NumCopies;

            // Passing no handling unit sends null as the identifier list. PrintAllLabels uses this
            // path, while single units send just their identifier.
            await _documentPrintingService.PrintPalletLabels(documentId, printer, reportFileId, numCopies, handlingUnit?.HandlingUnitIdentifier != null ? [handlingUnit.HandlingUnitIdentifier] : null);
        }
        catch (Exception ex)
        {
            _toastManager.ShowError("Erro impressão: " + ex.Message, "WindowArea");
        }
    }

    [RelayCommand(CanExecute = nameof(CanPrintAllLabels))]
    private async Task PrintAllLabels()
    {
        if (!DocumentModel.Id.HasValue) return;

        // Printing requires at least one handling unit in the list. Otherwise an error toast is
        // shown.
        if (HandlingUnits.Count == 0)
        {
            _toastManager.ShowError("Nenhum volume paletizado para imprimir");
            return;
        }

        await TryPrintHandlingUnit();
    }

    private bool CanPrintAllLabels()
    {
        if (!DocumentModel.Id.HasValue) return false;
        return true;
    }

    // Methods:
    // PrintLastLabel - Reprint the last handling unit label
    [RelayCommand(CanExecute = nameof(CanPrintLastLabel))]
    private async Task PrintLastLabel()
    {
        if (!DocumentModel.Id.HasValue) return;

        if (HandlingUnits.Count == 0)
        {
            _toastManager.ShowError("Nenhum volume paletizado para imprimir");
            return;
        }

        // Takes the unit that sorts last by HandlingUnitIdentifier.
        var handlingUnit = HandlingUnits.OrderByDescending(hu => hu.HandlingUnitIdentifier).First();

        await TryPrintHandlingUnit(handlingUnit);
    }

    private bool CanPrintLastLabel()
    {
        if (!DocumentModel.Id.HasValue) return false;
        return true;
    }


    // Misc
    public async Task HandleTextInputAsync(string text)
    {
        await TryProcessBarcodeAsync(text);
    }

    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // A scan that arrives while another is in progress is dropped and returns false. It is not
        // queued.
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return false;
        }

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            // The flag is reset in finally so that an exception can't block later scans.
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        try
        {
            // Get active line allocation
            var selectedLineAllocation = SelectedLine?.DocumentLineAllocations?.LastOrDefault();

            // Parse the barcode
            var barcodeParseResult = await _barcodeProcessor.ProcessIncoming(barcodeText, DocumentModel.Supplier?.Id);

            if (barcodeParseResult.ProductId is null)
            {
                if (selectedLineAllocation == null)
                {
                    _toastManager.ShowError($"Codigo não encontrado");
                }
                return false;
            }
            else if (barcodeParseResult.BarcodeType == BarcodeType.GS1)
            {
                // A GS1 quantity comes from the trade item count, then the variable count, and
                // defaults to 1.
                var quantity = barcodeParseResult.Gs1Data?.TradeItemCount ?? barcodeParseResult.Gs1Data?.VariableCount ?? 1;

                var product = await _productService.FindByIdAsync(barcodeParseResult.ProductId!.Value, ProductUtil.MinimalIncludes);
                if (product == null)
                {
                    _toastManager.ShowError($"Produto não encontrado");
                    return false;
                }

                Lot? lot = null;
                // If StockTrackingType is Lot,
                // Search and create the lot if needed
                if (product.StockTrackingTypeId == StockTrackingType.LotId)
                {
                    // The lot from the GS1 data becomes the supplier lot code of a new lot, and
                    // the null-forgiving access throws when the barcode carries no lot.
                    lot = CreateLotForProduct(product, barcodeParseResult.Gs1Data!.BatchOrLot!);
                }

                await LoadProductAsync(barcodeParseResult.ProductId!.Value, null, lot, null, quantity);
                return true;
            }
            else
            {
                // Any other barcode type that resolves to a product adds one unit.
                await LoadProductAsync(barcodeParseResult.ProductId!.Value, null, null, null, 1);
                return true;
            }
        }
        catch (Exception ex)
        {
            _toastManager.ShowError($"Erro interno ao ler codigo barras: {ex.Message}");
            return false;
        }
    }


    protected Lot CreateLotForProduct(Product product, string? supplierLotCode = null)
    {
        // The "rawegg" product type uses its own lot type; every other product type uses "custom",
        // which takes its requirements from the product.
        string lotTypeCode = product.ProductType!.Code == "rawegg" ? "rawegg" : "custom";
        // First throws if the required lot type was not loaded.
        var lotType = _lotTypes.First(lt => lt.Code == lotTypeCode);

        // The lot takes the document's series. Each requirement comes from the product for a
        // custom lot type, and from the lot type itself otherwise.
        var lot = new Lot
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
            BestBeforeDateRequirement = lotType.Code == "custom" ? product.BestBeforeDateRequirement : lotType.BestBeforeDateRequirement
        };

        return lot;
    }

    protected async Task LoadProductAsync(Guid productId, Guid? productPackagingId, Lot? lot, HandlingUnit? originHandlingUnit, decimal quantity, bool confirm = true)
    {
        var product = await _productService.FindByIdAsync(productId, ProductUtil.MinimalIncludes!);
        if (product == null)
            return;

        // Check if already exists a line for that product
        var selectedProductModel = new ProductModel(product);

        // A product already on the document reuses its line, so repeated scans add allocations to
        // one line.
        var documentLine = DocumentModel.DocumentLines.FirstOrDefault(dl => dl.Product?.Id == productId);

        var insertLine = false;
        if (documentLine == null)
        {
            var hasOrderedQuantity = DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0);
            // When the document has ordered lines, a product that was not ordered needs a Yes to
            // be added. With confirm false this prompt is skipped.
            if (confirm && hasOrderedQuantity)
            {
                // There are products that were ordered and we're adding a extra product that wasn't ordered
                var showWarning = _messageDialogService.Show(
                    $"O produto {selectedProductModel.Name} não está reservado para este documento.\n Tem a certeza de que o quer adicionar??",
                    "Adicionar produto extra?",
                    MessageDialogButton.YesNo);

                if (showWarning == MessageDialogResult.No) return;
            }

            documentLine = new DocumentLineModel
            {
                Product = selectedProductModel,
            };

            // Select UOM
            var uomOption = documentLine.PurchaseUomOptions.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultPurchaseUOMId);
            documentLine.SelectedUomOption = uomOption;

            insertLine = true;
        }

        // Check if already exists a DLA with same product and lot
        if (originHandlingUnit != null && documentLine.DocumentLineAllocations.FirstOrDefault(dla => dla.ProductId == selectedProductModel.Id && dla.Lot?.Code == lot?.Code && dla.OriginHandlingUnit?.Id == originHandlingUnit?.Id) != null)
        {
            _toastManager.ShowWarning("Volume já lido");
            return;
        }

        if (selectedProductModel.StockTrackingType!.Code == "lot" && lot == null)
        {
            lot = CreateLotForProduct(selectedProductModel.GetEntity());
        }

        ProductPackagingModel? productPackagingModel = null;
        if (productPackagingId != null)
        {
            // First throws when the packaging Id does not belong to the product.
            productPackagingModel = (selectedProductModel.ProductPackagings ?? []).First(pp => pp.Id == productPackagingId);
        }

        // The quantity is given in base units and converted to the line's unit, with at least 1.
        // For 24 units with a factor of 12, this gives 2. For 6 units, the 0.5 is raised to 1.
        var documentLineAllocationQuantity = quantity / documentLine.SelectedUomOption!.ToBaseFactor;
        documentLineAllocationQuantity = Math.Max(documentLineAllocationQuantity, 1);

        var documentLineAllocationModel = new DocumentLineAllocationModel
        {
            OriginLocation = DocumentModel.OriginLocation,
            Product = selectedProductModel,
            Lot = lot,
            OriginHandlingUnit = originHandlingUnit,
            DestinationHandlingUnit = originHandlingUnit,
            ProductPackaging = productPackagingModel?.GetEntity(),
            Quantity = documentLineAllocationQuantity,
            UOM = documentLine.UOM
        };
        documentLineAllocationModel.SelectedUomOption = documentLine.SelectedUomOption;


        var newDocumentLineAllocation = await ShowDocumentLineAllocationReceiptDialog(
            documentLineAllocationModel.GetEntity(),
            documentLine.GetEntity());

        if (newDocumentLineAllocation == null)
            return;

        // The dialog's result is added, so changes made in the dialog are kept. A new line is
        // inserted only after the dialog is confirmed, so cancelling leaves no empty line.
        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel(newDocumentLineAllocation));
        documentLine.RecalculateQuantity();
        if (insertLine) DocumentModel.DocumentLines.Add(documentLine);

        SelectedLine = documentLine;
    }

    protected async Task<DocumentLineAllocation?> ShowDocumentLineAllocationReceiptDialog(DocumentLineAllocation documentLineAllocation, DocumentLine documentLine)
    {
        // Receives a copy of the handling unit list and the barcode processor. Returns null when
        // the dialog is closed without a result.
        var dialog = new DocumentLineAllocationReceiptDialog(
            false,
            DocumentModel.GetEntity(),
            documentLine,
            documentLineAllocation,
            HandlingUnits.ToList(),
            _barcodeProcessor);

        return dialog.ShowDialog() != null && dialog.Result != null ? dialog.Result : null;
    }

    protected override async ValueTask DisposeAsyncCore()
    {
        // The timer and the Connected handler are stopped before the lease is released, so no
        // renewal can acquire it again afterwards.
        _timer?.Dispose();
        _timer = null;
        _apiClient.Connected -= RenewDocumentLease;

        if (_documentLease != null)
        {
            await _documentLeaseStore.ReleaseAsync(_documentLease);
        }

        await base.DisposeAsyncCore();
    }
}
