/*
 * Runs a WPF detail screen for documents whose type has the code "EX". It loads lookup data, then
 * starts a new document or loads a stored one. From there the user can edit lines, pull lines from
 * origin documents chosen for the selected customer, pack allocations onto pallets, and save,
 * finish, cancel, print or page through documents. The constructor resolves services and starts
 * InitializeAsync without awaiting it. RefreshData must finish first, because new-document setup,
 * loading and the status commands all read the document type, status mappings, terminal data and
 * lookup lists it fills. SourceDocuments lists the origin documents whose lines sit in the grid,
 * and the search, clear and remove commands keep it in step with those lines.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using Shared.Ui.Interfaces;
using Shared.Ui.Enums;
using Shared.Client.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class DocumentEXDetailVM : ObservableObject
{
    /// <summary>
    /// Raised when the screen should close: by Cancel, or when initialization fails.
    /// </summary>
    public event Action? RequestClose;

    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly ICarrierService _carrierService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentEXDetailVM> _logger;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;

    private readonly DocumentValidator _documentValidator = new();


    /// <summary>
    /// Set by RefreshData; it stays null until initialization has loaded the type with code "EX".
    /// </summary>
    private DocumentType? _exDocumentType;
    /// <summary>
    /// The handling unit type that PackLines stamps on each new pallet; RefreshData looks it up by
    /// HandlingUnitType.PalletCode.
    /// </summary>
    private HandlingUnitType? _palletHandlingUnitType;
    private Terminal? _terminal;
    /// <summary>
    /// The terminal's location, or that location's parent when it has one; RefreshOriginLocations
    /// lists the stocked children of this location.
    /// </summary>
    private Location? _terminalBuilding;
    /// <summary>
    /// The terminal's default series, which PrepareNewDocument selects for a new document when it
    /// is present in the Series list.
    /// </summary>
    private Series? _terminalSeries;
    /// <summary>
    /// Status mappings for every document type, loaded once; readers filter them by the EX type id
    /// to find the initial status and to decide IsClosed.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];


    /// <summary>
    /// Replacing the whole model instance (new, duplicate, load) re-evaluates every listed command
    /// and raises IsEditMode and DocumentTitle; changes inside the model do not trigger these
    /// notifications.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(DuplicateCommand)), NotifyCanExecuteChangedFor(nameof(DeleteCommand)), NotifyCanExecuteChangedFor(nameof(SaveCommand)), NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand)), NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand)), NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand)), NotifyCanExecuteChangedFor(nameof(PrintPalletLabelsCommand)), NotifyPropertyChangedFor("IsEditMode"), NotifyPropertyChangedFor(nameof(DocumentTitle))]
    private DocumentModel documentModel = new DocumentModel();

    /// <summary>
    /// Set from the IsFinal flag of the loaded status's mapping and passed to the line details
    /// dialog; new and duplicated documents start with it false.
    /// </summary>
    [ObservableProperty]
    bool isClosed;

    /// <summary>
    /// Pallets known to this document: those referenced by stored allocations, plus unsaved pallets
    /// added by PackLines or by the line details dialog.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<HandlingUnit> handlingUnits = [];

    [ObservableProperty]
    private ObservableCollection<DocumentStatus> documentStatuses = [];

    [ObservableProperty]
    public ObservableCollection<Location> originLocations = [];

    /// <summary>
    /// These lookup lists are plain List&lt;T&gt; values, so the refresh methods reassign a new
    /// list when they need bindings to see the change.
    /// </summary>
    [ObservableProperty]
    public List<UOM> uoms = [];

    [ObservableProperty]
    public List<Series> series = [];

    [ObservableProperty]
    public List<Carrier> carriers = [];

    /// <summary>
    /// Changing the selection re-evaluates RemoveLine and PackLines availability.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveLineCommand)), NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    public DocumentLineModel? selectedLine;

    /// <summary>
    /// Comma-separated barcodes of SourceDocuments, rebuilt whenever that collection changes.
    /// </summary>
    [ObservableProperty]
    string sourceDocumentString = string.Empty;

    /// <summary>
    /// Not an observable property; its CollectionChanged handler feeds SourceDocumentString
    /// instead.
    /// </summary>
    ObservableCollection<Document> SourceDocuments = [];

    /// <summary>
    /// Used as Owner for every dialog this view model opens; when it is null the dialogs open
    /// without an owner.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Shows the type description with the barcode for a stored document, or with the "Criar"
    /// prefix while no Id exists yet.
    /// </summary>
    public string DocumentTitle
    {
        get
        {
            if (DocumentModel.Id.HasValue)
            {
                return $"{_exDocumentType?.Description} {DocumentModel.Barcode}";
            }
            return $"Criar {_exDocumentType?.Description}";
        }
    }

    /// <summary>
    /// These two values are computed from the model, so RefreshVisibilities raises their change
    /// notifications by hand after each model swap.
    /// </summary>
    public bool IsConfirmButtonVisible => DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft";
    public bool IsCancelDocumentButtonVisible => DocumentModel.Id.HasValue && (DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft");

    /// <summary>
    /// A null documentId opens a blank new document; any other value loads that stored document
    /// once lookups are ready.
    /// </summary>
    public DocumentEXDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _carrierService = ServiceLocator.GetRequiredService<ICarrierService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentEXDetailVM>>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Subscribed before initialization, so source documents added during loading already
        // update SourceDocumentString.
        SourceDocuments.CollectionChanged += SourceDocuments_CollectionChanged;

        // Fire-and-forget: InitializeAsync catches its own exceptions, so failures show a dialog
        // and close the screen rather than going unobserved.
        _ = InitializeAsync(documentId);
    }


    private void SourceDocuments_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // For example, two source documents with barcodes X1 and X2 give "X1, X2"; an empty
        // collection gives an empty string.
        SourceDocumentString = string.Join(", ", SourceDocuments.Select(d => d.Barcode));
    }

    /// <summary>
    /// Any failure here, such as a missing EX type, a missing pallet type or a missing document, is
    /// logged, shown to the user, and closes the screen.
    /// </summary>
    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();

            if (!documentId.HasValue)
            {
                PrepareNewDocument();
                return;
            }
            await LoadDocumentAsync(documentId.Value);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"{nameof(DocumentEXDetailVM)}.{nameof(InitializeAsync)}");
            _messageDialogService.Show(ex.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// The order of steps matters: the EX type must be known before the statuses are filtered by
    /// its id, and the terminal building must be known before the origin locations are queried
    /// under it. Only the last four refreshes are independent, so they run together.
    /// </summary>
    protected async Task RefreshData()
    {
        List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync(null, null);
        // First throws when no type has the code "EX"; InitializeAsync turns that into an error
        // dialog and closes the screen.
        _exDocumentType = documentTypes.First(t => t.Code == "EX");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync(null, false);

        List<HandlingUnitType> handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync(null, false);
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

        await RefreshDocumentStatuses();
        await RefreshTerminal();

        List<Task> tasks =
        [
            RefreshCarriersAsync(),
            RefreshOriginLocations(),
            RefreshSeries(),
            RefreshUOMs(),
        ];

        await Task.WhenAll(tasks);
    }



    /// <summary>
    /// Fills DocumentStatuses with the EX type's statuses, sorted by the mapping SortOrder;
    /// mappings without a loaded status are skipped.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            string[] includes = ["DocumentStatus"];
            List<DocumentTypeDocumentStatusMapping> exDocTTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_exDocumentType!.Id!.Value, includes);

            var statuses = exDocTTypeDocumentStatusMappings
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus != null)
                .Select(dsm => dsm.DocumentStatus!)
                .ToList();

            // Clearing and refilling keeps the same ObservableCollection instance, so existing
            // bindings see the new items.
            DocumentStatuses.Clear();
            foreach (var status in statuses)
            {
                DocumentStatuses.Add(status);
            }
        });
    }

    /// <summary>
    /// Resolves the session's terminal, its series and its building. Each step dereferences
    /// nullable ids with !, so a session or terminal lacking them throws into InitializeAsync.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);

            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

            _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);

            // Only one level is climbed: when the terminal sits in a child location, the parent
            // becomes the building.
            if (_terminalBuilding.ParentId.HasValue)
            {
                _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
            }
        });
    }

    /// <summary>
    /// The fetch runs off the UI thread; only the list update is marshalled to it.
    /// </summary>
    protected async Task RefreshCarriersAsync()
    {
        List<Carrier> carriers = await _carrierService.GetAllAsync(null);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Carriers.Clear();
            foreach (var carrier in carriers)
            {
                Carriers.Add(carrier);
            }
            // Carriers is a plain List, so assigning a new instance raises the property change
            // that makes bound controls reload.
            Carriers = new List<Carrier>(Carriers);
        });
    }

    /// <summary>
    /// Rebuilds the series list while keeping the model's selected series, matched by Id so that
    /// the selection refers to an instance from the new list.
    /// </summary>
    protected async Task RefreshSeries()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Series> allSeries = await _seriesService.GetAllAsync();
            var selectedSeriesId = DocumentModel.Series?.Id;

            // Cleared first so the selection never points at an object missing from the list while
            // it is rebuilt; if the old Id is absent afterwards, the series stays null.
            DocumentModel.Series = null;

            Series.Clear();
            foreach (var series in allSeries)
            {
                Series.Add(series);
            }
            Series = new List<Series>(Series);

            if (selectedSeriesId.HasValue)
            {
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    protected async Task RefreshUOMs()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<UOM> uoms = await _uomService.GetAllAsync();
            Uoms.Clear();
            foreach (var u in uoms)
            {
                Uoms.Add(u);
            }
        });

    }

    /// <summary>
    /// Lists the child locations of the terminal building that have stock. The current origin
    /// location is kept by Id when still present; otherwise the first listed location is used, or
    /// null when the list is empty.
    /// </summary>
    protected async Task RefreshOriginLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Location> pavilions = new List<Location>();

            var filters = new LocationFilter() { ParentId = _terminalBuilding!.Id!.Value, HasStock = true };

            pavilions = await _locationService.GetAllAsync(null, filters);

            Guid? selectedPavilionId = null;
            if (DocumentModel.OriginLocation != null)
            {
                selectedPavilionId = DocumentModel.OriginLocation!.Id;
            }

            OriginLocations.Clear();
            foreach (var pavilion in pavilions)
            {
                OriginLocations.Add(pavilion);
            }

            DocumentModel.OriginLocation = null;

            if (selectedPavilionId != null)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);
            }

            // Example: when the previously chosen location has no stock any more, it is not in the
            // list, so the first listed location replaces it.
            if (DocumentModel.OriginLocation == null && OriginLocations.Count() > 0)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
            }

        });
    }

    /// <summary>
    /// Finds the EX mapping flagged IsInitial and returns the matching status instance from
    /// DocumentStatuses. First throws when either the mapping or the status is missing.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var documentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _exDocumentType?.Id && m.IsInitial);

        return DocumentStatuses.First(ds => ds.Id == documentTypeDocumentStatusMapping.DocumentStatusId);
    }

    #region Methods
    private void RefreshVisibilities()
    {
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Starts a blank document dated today with the initial status and the terminal's series. The
    /// origin location prefers one that can store finished products and falls back to the first
    /// listed location.
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _exDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
            OriginLocation = OriginLocations.FirstOrDefault(l => l.CanStoreFinishedProducts) ?? OriginLocations.FirstOrDefault(),
        };
        IsClosed = false;

        // The subscription is attached to the new instance after assignment; replacing
        // DocumentModel never carries a handler over from the previous instance.
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        RefreshVisibilities();
    }

    /// <summary>
    /// Copies the current document as a new unsaved one. Document and line Ids are cleared so
    /// saving inserts new records, and allocations are dropped so no stock assignment is copied.
    /// </summary>
    private void DuplicateDocument()
    {
        var document = DocumentModel.GetEntity();
        document.Id = null;

        foreach (var documentLine in document.DocumentLines ?? [])
        {
            documentLine.Id = null;
            documentLine.DocumentLineAllocations = [];
        }

        DocumentModel = new DocumentModel(document);
        // The copy is dated today and reset to the initial status, whatever the source document's
        // date and status were.
        DocumentModel.Date = DateTime.Today;
        DocumentModel.DocumentStatus = GetInitialDocumentStatus();

        IsClosed = false;

        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        RefreshVisibilities();
    }

    /// <summary>
    /// Loads a stored document and rebinds its references to the instances held in the lookup
    /// lists, so that selectors comparing by reference show the right item. Afterwards it fills
    /// HandlingUnits and SourceDocuments, sets IsClosed and refreshes visibilities.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentEXIncludes);
        if (document == null)
        {
            throw new Exception("Documento não encontrado");
        }

        if (document.DocumentLines == null)
            throw new Exception("Documento sem linhas");

        if (document.Carrier != null)
        {
            // A carrier or series missing from the lookup lists becomes null here, not a detached
            // instance.
            document.Carrier = Carriers.FirstOrDefault(c => c.Id == document.Carrier.Id);
        }

        if (document.Series != null)
        {
            document.Series = Series.FirstOrDefault(c => c.Id == document.Series.Id);
        }

        DocumentModel = new DocumentModel(document);
        // A stored status not among the EX statuses is appended to DocumentStatuses so the
        // selector can still display it; otherwise the model takes the list's own instance.
        if (DocumentModel.DocumentStatus != null)
        {
            var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
            if (documentStatus == null)
            {
                DocumentStatuses.Add(DocumentModel.DocumentStatus);
            }
            else
            {
                DocumentModel.DocumentStatus = documentStatus;
            }
        }

        // Collects the destination pallet ids of all allocations on all lines, so the pallets
        // already used by this document are available for editing.
        var documentLineAllocationHandlingUnitIds = document.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations ?? [])
            .Where(dla => dla.DestinationHandlingUnitId != null)
            .Select(dla => dla.DestinationHandlingUnitId!.Value)
            .ToList();

        var handlingUnits = await _handlingUnitService.GetByIdsAsync(documentLineAllocationHandlingUnitIds);
        HandlingUnits.Clear();
        foreach (var handlingUnit in handlingUnits)
        {
            HandlingUnits.Add(handlingUnit);
        }

        // Each origin document is fetched once, however many lines point to it.
        var sourceDocumentIds = document.DocumentLines
                .Where(dl => dl.OriginDocumentId != null)
                .Select(dl => dl.OriginDocumentId!.Value)
                .Distinct()
                .ToList();

        DocumentFilter filter = new DocumentFilter() { Ids = sourceDocumentIds };

        var sourceDocuments = await _documentService.GetAllAsync(null, filter);
        SourceDocuments.Clear();
        foreach (var sourceDocument in sourceDocuments)
        {
            SourceDocuments.Add(sourceDocument);
        }

        // A loaded status with no mapping for the EX type is treated as not final.
        var currentDocumentTypeDocumentStatusMapping =
           _documentTypeDocumentStatusMappings.FirstOrDefault(m => m.DocumentTypeId == _exDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        // Example: a status whose mapping has IsFinal true makes the document read-only in the
        // line dialog; with no mapping it stays editable.
        IsClosed = currentDocumentTypeDocumentStatusMapping?.IsFinal ?? false;

        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        RefreshVisibilities();
    }

    /// <summary>
    /// Changing the customer re-enables or disables the origin document search and resets the
    /// delivery address to the customer's first address, or to null when there is none.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(DocumentModel.Customer))
        {
            OriginDocumentSearchCommand.NotifyCanExecuteChanged();
            DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault();
        }
    }

    /// <summary>
    /// Opens the search over active customers with their addresses loaded, so
    /// DocumentModel_PropertyChanged can pick a delivery address right away.
    /// </summary>
    [RelayCommand]
    private void CustomerSearch()
    {
        string[] includes = ["CustomerAddresses"];

        CustomerFilter filter = new CustomerFilter() { IsActive = true };

        CustomerSearchWindow dialog = new CustomerSearchWindow(filter, includes);
        dialog.Owner = Window;
        var result = dialog.ShowDialog();

        // Closing the dialog without a chosen customer leaves the current customer untouched.
        if (result == null || dialog.Result == null)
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

    /// <summary>
    /// Opens product search only when the selected line has no reference typed; the search is
    /// scoped to the document's origin location, so nothing happens without one.
    /// </summary>
    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (SelectedLine == null)
            return;

        if (DocumentModel.OriginLocation == null)
            return;

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            ProductSearchWindow dialog = new(null, DocumentModel.OriginLocation!);
            dialog.Owner = Window;
            var result = dialog.ShowDialog();
            if (result == null || result == false || dialog.Result == null)
            {
                return;
            }
            await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
        }
    }

    /// <summary>
    /// Returns true when the line ends up with a valid product: chosen in the search, already
    /// matching, or found by reference. It returns false when there is no line or location, the
    /// search is cancelled, or the reference is unknown.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedLine == null)
            return false;

        if (DocumentModel.OriginLocation == null)
            return false;

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            ProductSearchWindow dialog = new(null, DocumentModel.OriginLocation!);
            dialog.Owner = Window;
            var result = dialog.ShowDialog();
            if (result == null || result == false || dialog.Result == null)
            {
                return false;
            }
            await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
            return true;
        }

        // Example: when the line's product already has the reference typed, no lookup runs and any
        // existing allocations are kept.
        var currentProductReference = SelectedLine.Product?.Reference ?? "";

        if (SelectedLine.ProductReference == currentProductReference)
        {
            return true;
        }

        var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);

        if (product == null)
        {
            return false;
        }

        await LoadProduct(SelectedLine, product.Id!.Value);

        return true;
    }

    /// <summary>
    /// Loads the product with its related data and sets it on the line. The line's allocations are
    /// replaced by a single allocation for that product that carries the line's current quantity
    /// and UOM. Throws when the id is unknown.
    /// </summary>
    public async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] includes = [nameof(Product.EggProductionSystem), nameof(Product.ProductType), nameof(Product.ProductPackagings), nameof(Product.StockTrackingType), nameof(Product.UOM)];

        var product = await _productService.FindByIdAsync(productId, includes);
        if (product == null)
        {
            throw new Exception("Produto não encontrado");
        }

        var productModel = new ProductModel(product);
        documentLine.Product = productModel;
        documentLine.DocumentLineAllocations.Clear();
        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel { Product = productModel, Quantity = documentLine.Quantity, UOM = documentLine.UOM });
    }

    /// <summary>
    /// Copies the line quantity into the single allocation only while that allocation is still
    /// empty. Example: line quantity 12 with one allocation of 0 sets it to 12; an allocation of 5,
    /// two allocations, or a line quantity of 0 change nothing.
    /// </summary>
    [RelayCommand]
    private void QuantityLostFocus()
    {
        if (SelectedLine == null)
            return;

        if (SelectedLine.Quantity == 0 || SelectedLine.DocumentLineAllocations.Count() != 1)
            return;

        var firstDocumentLineAllocation = SelectedLine.DocumentLineAllocations[0];
        if (firstDocumentLineAllocation.Quantity > 0)
            return;

        firstDocumentLineAllocation.Quantity = SelectedLine.Quantity;
        return;
    }

    /// <summary>
    /// Called when editing moves past the last cell; it always appends a blank line and reports
    /// success.
    /// </summary>
    public async Task<bool> OnEndOfLine()
    {
        await AddLine();
        return true;
    }

    /// <summary>
    /// Pulls lines from an origin document picked for the current series and customer. CanExecute
    /// checks only the customer, so a null series throws at the dialog call.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanOriginDocumentSearch))]
    public async Task OriginDocumentSearch()
    {
        // Maps each origin document id to the origin line ids already pulled into this document,
        // so the dialog can tell which lines were taken before.
        Dictionary<Guid, List<Guid>> documentIdsLines = [];

        foreach (var dl in DocumentModel.DocumentLines)
        {
            if (dl.OriginDocumentId != null && dl.OriginDocumentLineId != null)
            {
                if (!documentIdsLines.ContainsKey(dl.OriginDocumentId!.Value))
                {
                    documentIdsLines.Add(dl.OriginDocumentId!.Value, []);
                }

                documentIdsLines[dl.OriginDocumentId!.Value].Add(dl.OriginDocumentLineId!.Value);
            }
        }

        var dialog = new DocumentECSearchWindow(DocumentModel.Series!.Id!.Value, DocumentModel.Customer!.Id!.Value, documentIdsLines);
        dialog.Owner = Window;
        bool? userResult = dialog.ShowDialog();
        if (userResult == null || userResult.Value == false)
        {
            return;
        }

        Document? document = dialog.Result;
        if (document == null || document.DocumentLines == null)
        {
            return;
        }

        // Remembers which lines the user picked before the document is fetched again with full
        // includes; only those lines are inserted.
        var documentLineIds = document.DocumentLines.Select(dl => dl.Id).ToList();

        document = await _documentService.FindByIdAsync(document.Id!.Value, DocumentUtil.DocumentECIncludes);
        if (document == null || document.DocumentLines == null)
        {
            return;
        }


        // When the order differs from the first source document, that document and its lines are
        // removed, so pulling from a new order replaces the earlier one rather than adding to it.
        if (SourceDocuments.FirstOrDefault()?.Id != document.Id)
        {
            OriginDocumentClear();
        }

        // The NewLine row acts as a header for one origin document's lines, and new lines go
        // directly after the existing block. Example: with three lines and no header, the header
        // is appended at index 3 and lines are inserted from index 4. With a header at 1 and
        // pulled lines at 2 and 3, insertion starts at 4.
        var newDocumentLines = document.DocumentLines.Where(dl => documentLineIds.Contains(dl.Id));

        var currentNewDocumentLine = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == document.Id
            && l.DocumentLineType == DocumentLineType.NewLine);

        int index = DocumentModel.DocumentLines.Count;

        if (currentNewDocumentLine == null)
        {
            DocumentModel.DocumentLines.Add(new DocumentLineModel
            {
                DocumentLineType = DocumentLineType.NewLine,
                Description = "Referente ao documento " + document.Barcode,
                OriginDocument = document
            });
            index = DocumentModel.DocumentLines.Count;
        }
        else
        {
            var lastOriginDocumentLine = DocumentModel.DocumentLines.LastOrDefault(l => l.OriginDocumentId == document.Id);
            if (lastOriginDocumentLine != null)
            {
                index = DocumentModel.DocumentLines.IndexOf(lastOriginDocumentLine) + 1;
            }
        }

        foreach (var documentLine in newDocumentLines)
        {
            // An origin line already present (matched by OriginDocumentLineId) is skipped, so
            // repeating the search does not duplicate it.
            if (DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentLineId == documentLine.Id) != null)
            {
                continue;
            }

            // The origin quantity becomes the ordered quantity and the shipped quantity starts at
            // 0. The origin id and line number are kept as references, and the line Id is cleared
            // so it saves as a new line.
            documentLine.OrderedQuantity = documentLine.Quantity;
            documentLine.Quantity = 0;
            documentLine.OriginDocumentId = document.Id;
            documentLine.OriginDocumentLineNumber = documentLine.LineNumber;
            documentLine.LineNumber = 0;
            documentLine.OriginDocumentLineId = documentLine.Id;
            documentLine.Id = null;

            DocumentModel.DocumentLines.Insert(index, new DocumentLineModel(documentLine));
            index = index + 1;
        }

        // Selects the last line of the grid, which is the last inserted line only when the block
        // ended the list.
        SelectedLine = DocumentModel.DocumentLines.LastOrDefault();

        if (SourceDocuments.FirstOrDefault(d => d.Id == document.Id) == null)
        {
            SourceDocuments.Add(document);
        }

        await Task.CompletedTask;
    }

    protected bool CanOriginDocumentSearch()
    {
        return DocumentModel.Customer != null;
    }

    /// <summary>
    /// Removes only the first source document and every line that refers to it, header included.
    /// </summary>
    [RelayCommand]
    protected void OriginDocumentClear()
    {
        var originDocument = SourceDocuments.FirstOrDefault();
        if (originDocument == null)
        {
            return;
        }

        foreach (var line in DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocument.Id).ToList())
        {
            DocumentModel.DocumentLines.Remove(line);
        }

        SourceDocuments.Remove(originDocument);
    }


    /// <summary>
    /// Edits a clone of the line, so cancelling the dialog leaves the model untouched. On
    /// confirmation the line is replaced at its original position by the edited result.
    /// </summary>
    [RelayCommand]
    public void LineDetails(DocumentLineModel? selectedLineModel)
    {
        if (selectedLineModel == null)
            return;

        var selectedLine = selectedLineModel.GetEntity().GetClone();
        // The dialog gets its own copy of the pallet list; pallets added there are merged back
        // only after confirmation.
        var availableHandlingUnits = HandlingUnits.ToList();

        DocumentLineDetailDialog dialog = new(IsClosed, DocumentModel, selectedLine, availableHandlingUnits);
        dialog.Owner = Window;
        var result = dialog.ShowDialog();
        if (result == null || result == false || dialog.Result == null)
        {
            return;
        }

        int index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
        // When the line left the grid while the dialog was open, the result, including any new
        // pallets, is discarded.
        if (index < 0)
        {
            return;
        }

        // Update handling units collection
        foreach (var h in availableHandlingUnits)
        {
            if (!HandlingUnits.Contains(h))
            {
                HandlingUnits.Add(h);
            }
        }

        var documentLine = new DocumentLineModel(dialog.Result);
        // The rebuilt line recalculates its quantity from the edited data before it is put back.
        documentLine.RecalculateQuantity();

        DocumentModel.DocumentLines.RemoveAt(index);
        DocumentModel.DocumentLines.Insert(index, documentLine);
    }

    [RelayCommand]
    public async Task AddLine()
    {
        DocumentLineModel documentLineModel = new();
        DocumentModel.DocumentLines.Add(documentLineModel);
        SelectedLine = documentLineModel;

        await Task.CompletedTask;
    }

    /// <summary>
    /// Puts every allocation without a destination onto one new unsaved pallet, numbered after the
    /// highest counter among unsaved pallets.
    /// </summary>
    [RelayCommand]
    public void PackLines()
    {
        var linesToPack = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnit == null)
            .ToList();

        if (linesToPack.Count == 0)
        {
            _messageDialogService.ShowError("Não existem produtos para paletizar", "Erro Validação");
            return;
        }

        // Saved pallets (with an Id) are ignored. Example: unsaved counters 1 and 2 give 3 and the
        // identifier SSCC00000003; with no unsaved pallet, Max yields null, so the counter becomes
        // 1.
        var palletCounter = HandlingUnits
            .Where(hu => hu.Id == null)
            .Select(hu => (int?)hu.Counter)
            .Max().GetValueOrDefault() + 1;

        HandlingUnit newPallet = new()
        {
            HandlingUnitTypeId = _palletHandlingUnitType!.Id,
            Counter = palletCounter,
            HandlingUnitIdentifier = $"SSCC{palletCounter:D8}",
        };

        HandlingUnits.Add(newPallet);

        foreach (var l in linesToPack)
        {
            l.DestinationHandlingUnit = newPallet;
        }
    }

    /// <summary>
    /// True while at least one allocation on any line has no destination pallet.
    /// </summary>
    private bool CanPackLines()
    {
        bool anyLineToPack = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Any(dla => dla.DestinationHandlingUnit == null);

        if (!anyLineToPack)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Removes the selected line and keeps origin blocks consistent. Removing a header removes its
    /// whole block and source document, and removing the last non-header line of a block removes
    /// the leftover header and source document too. The selection then moves to the same position
    /// or to the new last line.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public void RemoveLine()
    {
        if (SelectedLine == null)
            return;

        var currentIndex = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        var currentType = SelectedLine.DocumentLineType;
        var originDocumentId = SelectedLine.OriginDocumentId;

        DocumentModel.DocumentLines.Remove(SelectedLine);

        // When the grid is empty, nothing is left to reconcile or select.
        if (DocumentModel.DocumentLines.Count == 0)
            return;

        if (originDocumentId != null)
        {
            if (currentType == DocumentLineType.NewLine)
            {
                foreach (var line in DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList())
                {
                    DocumentModel.DocumentLines.Remove(line);
                }

                var document = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                if (document != null)
                {
                    SourceDocuments.Remove(document);
                }
            }
            else
            {
                var currentNewDocumentLine = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == originDocumentId && l.DocumentLineType == DocumentLineType.NewLine);
                if (currentNewDocumentLine != null && DocumentModel.DocumentLines.Any(l => l.OriginDocumentId == originDocumentId && l.DocumentLineType != DocumentLineType.NewLine) == false)
                {
                    foreach (var line in DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList())
                    {
                        DocumentModel.DocumentLines.Remove(line);
                    }

                    var document = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                    if (document != null)
                    {
                        SourceDocuments.Remove(document);
                    }
                }
            }
        }

        if (DocumentModel.DocumentLines.Count == 0)
            return;

        // Example: removing index 4 from five unrelated lines leaves four, so index 3 is selected.
        var index = int.Min(currentIndex, DocumentModel.DocumentLines.Count - 1);

        SelectedLine = DocumentModel.DocumentLines[index];
    }

    private bool CanRemoveLine()
    {
        return SelectedLine != null;
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Task.CompletedTask;
    }
    #endregion

    /// <summary>
    /// Closes without saving; unsaved edits are dropped.
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }
    /// <summary>
    /// Shows the validator's reason as an error dialog and returns false when the document is
    /// invalid.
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
    /// Saves a clone of the model, optionally with a new status applied. On success the document is
    /// reloaded from the service so ids, status and lines reflect what was stored.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save(DocumentStatus? newDocumentStatus = null)
    {
        Document document = DocumentModel.GetEntity().GetClone();

        // Drops lines that are neither headers nor source lines and have no product, such as blank
        // rows added by AddLine, so they are never saved.
        document.DocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.NewLine || dl.DocumentLineType == DocumentLineType.Source || dl.Product != null).ToList();

        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        if (!Validate(document))
            return;

        // Closing with unmet lines needs confirmation. Example: ordered 10 against allocations 4
        // and 3 (sum 7) triggers the prompt, and lines without allocations count as 0.
        if (document.DocumentStatus.Code == "finished")
        {
            if (document.DocumentLines.Any(dl => dl.OrderedQuantity > (dl.DocumentLineAllocations ?? []).Sum(dla => dla.Quantity)))
            {
                if (_messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question) == MessageDialogResult.Cancel)
                {
                    return;
                }
            }
        }

        // Decided before saving, because afterwards the reload gives the document an Id.
        string actionType = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var documentId = await _documentService.SaveDocumentAsync(document);

            await LoadDocumentAsync(documentId);

            _toastManager.Show(actionType, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            // Joins the message of every exception in the inner-exception chain, one per line, so
            // service-side causes are shown too.
            StringBuilder sb = new();
            Exception? currentEx = ex;

            while (currentEx != null)
            {
                sb.AppendLine(currentEx.Message);
                currentEx = currentEx.InnerException;
            }
            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    /// <summary>
    /// Availability follows the model's own change tracking.
    /// </summary>
    protected bool CanSave()
    {
        return DocumentModel.IsChanged;
    }

    /// <summary>
    /// Saves with the "finished" status; First throws when that status is not among the EX
    /// statuses.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSaveAndFinish))]
    public async Task SaveAndFinish()
    {
        DocumentStatus documentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
        await Save(documentStatus);
    }

    /// <summary>
    /// Only draft and open documents can be finished; a null status disables the command.
    /// </summary>
    protected bool CanSaveAndFinish()
    {
        if (DocumentModel.DocumentStatus == null)
            return false;

        List<string> validStatuses = ["draft", "open"];

        if (!validStatuses.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// After a confirmation that warns it cannot be undone, this saves the current edits together
    /// with the "canceled" status, so the same validation as a normal save applies.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        var result = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);

        if (result != MessageDialogResult.Yes)
            return;

        DocumentStatus documentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");
        await Save(documentStatus);
    }

    /// <summary>
    /// Same rule as finishing: only draft or open documents.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus == null)
            return false;

        List<string> validStatuses = ["draft", "open"];

        if (!validStatuses.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Printing needs a stored document, because the dialog works from its Id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private void PrintDocument()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return;
        }

        var dialog = new DocumentPrintDialog(DocumentModel.Id.Value);
        dialog.Owner = Window;
        dialog.ShowDialog();
    }

    private bool CanPrintDocument()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Label printing also needs a stored document Id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPrintPalletLabels))]
    private void PrintPalletLabels()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return;
        }

        var dialog = new PalletLabelsPrintDialog(DocumentModel.Id.Value);
        dialog.Owner = Window;
        dialog.ShowDialog();
    }

    private bool CanPrintPalletLabels()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return false;
        }

        return true;
    }

    #region Navigation

    /// <summary>
    /// Discards the shown document and starts a blank one with default values.
    /// </summary>
    [RelayCommand]
    private void New()
    {
        PrepareNewDocument();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    void Duplicate()
    {
        DuplicateDocument();
    }


    /// <summary>
    /// Does not delete the record: it asks the service to set the status "canceled" by code and
    /// then reloads. Unlike CancelDocument, unsaved edits in the model are not sent.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return;
        }

        var result = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
            return;

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");
            await LoadDocumentAsync(DocumentModel.Id.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "Cancelar Documento", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }
    /// <summary>
    /// Available for any stored document that is not already canceled, including finished ones.
    /// </summary>
    protected bool CanDelete()
    {
        if (!DocumentModel.Id.HasValue)
        {
            return false;
        }
        if (DocumentModel.DocumentStatus?.Code == "canceled")
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Jumps to the first EX document of the current series; nothing happens when that is already
    /// the one shown.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        if (_exDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetFirstAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Next and Previous step relative to the shown document's Id within its type and series, so
    /// they need a stored document.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        if (DocumentModel.Id == null)
        {
            return;
        }

        if (_exDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetNextAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (DocumentModel.Id == null)
        {
            return;
        }

        if (_exDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetPreviousAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Jumps to the last EX document of the current series, skipping the reload when it is already
    /// shown.
    /// </summary>
    [RelayCommand]
    private async Task Last()
    {
        if (_exDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetLastAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }
    #endregion


    /// <summary>
    /// True while a stored document is shown (it has an Id), false for a new one.
    /// </summary>
    public bool IsEditMode => DocumentModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => DocumentModel.Id != null;
}
