/*
 * Drives the detail window for documents whose type code is "RM". It loads lookup data once, then
 * either prepares a new document or loads a stored one into a DocumentModel. Its commands edit
 * lines, attach lines from other documents, pack allocations onto pallets, save with an optional
 * status change and browse within a series. The constructor starts InitializeAsync without
 * awaiting it, and RefreshData must finish before PrepareNewDocument or LoadDocumentAsync, because
 * both read _rmDocumentType, the status mappings, DocumentStatuses, Series and Locations. Every
 * time DocumentModel is replaced, the change subscription moves to the new model, the old one is
 * disposed, and IsClosed, AllowEdit and button visibility are recomputed from the status mapping.
 */
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.GroupDescriptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentRMDetailVM : ObservableObject
    {
        // EventStore
        private readonly IEntityEventStore _entityEventStore;

        // SessionManager
        private readonly SessionManager _sessionManager;

        // Services
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly ILocationService _locationService;
        private readonly ILogger<DocumentRMDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;

        // Validators
        private readonly DocumentValidator _documentValidator = new DocumentValidator();

        // entities
        private DocumentType _rmDocumentType;
        /// <summary>
        /// Pallet type found in RefreshData by HandlingUnitType.PalletCode; PackLines gives every
        /// new handling unit its Id.
        /// </summary>
        private HandlingUnitType _palletHandlingUnitType;
        /// <summary>
        /// Terminal of the current session, set in RefreshTerminal; its SeriesId selects
        /// _terminalSeries, the series a new document starts with.
        /// </summary>
        private Terminal _terminal;
        private Series _terminalSeries;
        /// <summary>
        /// Holds mappings for every document type, not only RM, so each lookup also filters on
        /// _rmDocumentType.Id before reading IsInitial, IsFinal or AllowEdit.
        /// </summary>
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
        private List<ProductType> _productTypes = [];

        /// <summary>
        /// The document being edited. Replacing it re-queries the listed commands and raises
        /// IsEditMode and DocumentTitle. SaveCommand is re-queried separately in
        /// OnDocumentModelChanged.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyPropertyChangedFor(nameof(IsEditMode))]
        [NotifyPropertyChangedFor(nameof(DocumentTitle))]
        [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintPalletLabelsCommand))]
        private DocumentModel documentModel = new DocumentModel();

        /// <summary>
        /// Handling units for the current document: those referenced by loaded allocations, plus
        /// pallets created by PackLines or added in the line detail dialog. Units not yet stored
        /// have no Id.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<HandlingUnit> handlingUnits = new ObservableCollection<HandlingUnit>();

        /// <summary>
        /// Statuses allowed for the RM type, in mapping SortOrder. LoadDocumentAsync appends a
        /// document's own status when it is not already in the list.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<DocumentStatus> documentStatuses = new ObservableCollection<DocumentStatus>();

        /// <summary>
        /// Line focused in the grid; setting it re-queries the RemoveLine and PackLines commands.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
        public DocumentLineModel selectedLine;

        /// <summary>
        /// Copied from IsFinal of the current status mapping. It is passed to the line detail
        /// dialog and must be true for Return to open its dialog.
        /// </summary>
        [ObservableProperty]
        private bool isClosed;

        /// <summary>
        /// Copied from AllowEdit of the current status mapping on every document replacement.
        /// </summary>
        [ObservableProperty]
        private bool allowEdit;

        [ObservableProperty]
        public string confirmButtonBackground;

        /// <summary>
        /// Units of measure, refilled by RefreshUOMs.
        /// </summary>
        [ObservableProperty]
        public List<UOM> uoms = [];

        /// <summary>
        /// All series. RefreshSeries assigns a new List so the binding is notified.
        /// PrepareNewDocument and LoadDocumentAsync pick items from this list by Id so the selected
        /// series matches an instance in the list.
        /// </summary>
        [ObservableProperty]
        public List<Series> series = [];

        /// <summary>
        /// Set only by RefreshVisibilities from the current status code.
        /// </summary>
        [ObservableProperty]
        private bool isFinishButtonVisible;

        /// <summary>
        /// Set only by RefreshVisibilities; true just for the "finished" status.
        /// </summary>
        [ObservableProperty]
        private bool isReturnButtonVisible;

        /// <summary>
        /// Locations holding stock, as loaded by RefreshLocations; this is the source collection of
        /// LocationsView.
        /// </summary>
        public ObservableCollection<Location> Locations { get; } = new ObservableCollection<Location>();
        /// <summary>
        /// Default view over Locations, grouped by each location's Parent.
        /// </summary>
        public ICollectionView LocationsView { get; set; }

        /// <summary>
        /// Comma-joined barcodes of SourceDocuments, rebuilt by SourceDocuments_CollectionChanged
        /// on every change.
        /// </summary>
        [ObservableProperty]
        private string sourceDocumentString = string.Empty;
        /// <summary>
        /// Documents whose lines have been attached to this one. Each document appears at most once
        /// here because AttachDocument checks by Id before adding.
        /// </summary>
        private ObservableCollection<Document> SourceDocuments = [];

        [ObservableProperty]
        private string confirmButtonColor = string.Empty;

        /// <summary>
        /// For a stored document this reads as the type description followed by the barcode; for a
        /// new one it reads "Criar " plus the description.
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                if (DocumentModel.Id.HasValue)
                    return _rmDocumentType?.Description + " " + DocumentModel.Barcode;

                return "Criar " + _rmDocumentType?.Description;
            }
        }

        /// <summary>
        /// Hidden for the closed, canceled and confirmed statuses; shown for any other status and
        /// also when there is no status.
        /// </summary>
        public bool ShowConfirmButton
        {
            get
            {
                if (DocumentModel.DocumentStatus?.Code == "closed")
                    return false;
                if (DocumentModel.DocumentStatus?.Code == "canceled")
                    return false;
                if (DocumentModel.DocumentStatus?.Code == "confirmed")
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Only a stored document in the open or draft status shows this button;
        /// RefreshVisibilities raises its change notification.
        /// </summary>
        public bool IsCancelDocumentButtonVisible
        {
            get
            {
                if (!DocumentModel.Id.HasValue)
                    return false;

                if (DocumentModel.DocumentStatus?.Code == "open" ||
                    DocumentModel.DocumentStatus?.Code == "draft")
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Raised by Cancel and by InitializeAsync after a failure, to ask whoever owns the window
        /// to close it.
        /// </summary>
        public event Action RequestClose;
        /// <summary>
        /// Set by the view and used as the Owner of every dialog this class opens.
        /// </summary>
        public Window Window { get; set; }
        /// <summary>
        /// Resolves all services through ServiceLocator. A null documentId starts a new document;
        /// any other value loads that stored document.
        /// </summary>
        public DocumentRMDetailVM(Guid? documentId = null)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<DocumentRMDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Subscribed before any loading happens, so SourceDocumentString follows every later
            // addition and removal.
            SourceDocuments.CollectionChanged += SourceDocuments_CollectionChanged;

            LocationsView = CollectionViewSource.GetDefaultView(Locations);
            // Groups locations under their Parent, which is why RefreshLocations asks the service
            // to include "Parent".
            LocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

            // Started without awaiting because a constructor cannot await. InitializeAsync catches
            // its own exceptions, and bindings see empty collections and a blank DocumentModel
            // until it finishes.
            _ = InitializeAsync(documentId);
        }

        /// <summary>
        /// Rebuilds the joined barcode string from the whole collection on any change; for example,
        /// documents with barcodes A and B give "A, B".
        /// </summary>
        private void SourceDocuments_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SourceDocumentString = string.Join(", ", SourceDocuments.Select(d => d.Barcode));
        }

        /// <summary>
        /// Opens the print dialog modally for the stored document. The Id check repeats
        /// CanPrintDocument because Execute can also be called directly.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanPrintDocument))]
        private void PrintDocument()
        {
            if (!DocumentModel.Id.HasValue)
                return;

            var documentPrintDialog = new Views.Dialogs.DocumentPrintDialog(DocumentModel.Id.Value)
            {
                Owner = Window
            };
            documentPrintDialog.ShowDialog();
        }

        private bool CanPrintDocument()
        {
            if (!DocumentModel.Id.HasValue)
                return false;
            return true;
        }

        /// <summary>
        /// Opens the pallet label print dialog for the stored document, with the same Id guard as
        /// PrintDocument.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanPrintPalletLabels))]
        private void PrintPalletLabels()
        {
            if (!DocumentModel.Id.HasValue)
                return;

            var documentPrintDialog = new Views.Dialogs.PalletLabelsPrintDialog(DocumentModel.Id.Value)
            {
                Owner = Window
            };
            documentPrintDialog.ShowDialog();
        }

        private bool CanPrintPalletLabels()
        {
            if (!DocumentModel.Id.HasValue)
                return false;
            return true;
        }

        /// <summary>
        /// Lookups are loaded first, then either a blank document is prepared or the requested one
        /// is loaded. Any failure is logged, shown to the user and followed by a close request.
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
                _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
                _messageDialogService.Show(ex.Message, "Erro interno");
                RequestClose?.Invoke();
            }
        }

        /// <summary>
        /// Loads lookups in dependency order. First throws when there is no "RM" type or no pallet
        /// type. Statuses need _rmDocumentType and the terminal series is needed later by
        /// PrepareNewDocument, so both run in sequence; locations, series and units are independent
        /// and are loaded in parallel.
        /// </summary>
        protected async Task RefreshData()
        {
            var documentTypes = await _documentTypeService.GetAllAsync();

            _rmDocumentType = documentTypes
                .First(t => t.Code == "RM");

            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            _productTypes = await _productTypeService.GetAllAsync();

            var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
            _palletHandlingUnitType = handlingUnitTypes
                .First(hut => hut.Code == HandlingUnitType.PalletCode);

            await RefreshDocumentStatuses();

            await RefreshTerminal();

            await Task.WhenAll(
                RefreshLocations(),
                RefreshSeries(),
                RefreshUOMs()
            );
        }

        /// <summary>
        /// Fetches the RM mappings with their DocumentStatus included, drops mappings that have no
        /// status, and refills the existing collection so bound views keep the same instance.
        /// </summary>
        protected async Task RefreshDocumentStatuses()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var documentStatusMappings = await _documentTypeDocumentStatusMappingService
                .GetByDocumentTypeIdAsync(_rmDocumentType.Id!.Value, ["DocumentStatus"]);

                var documentStatuses = documentStatusMappings
                    .OrderBy(dsm => dsm.SortOrder)
                    .Where(dsm => dsm.DocumentStatus != null)
                    .Select(dsm => dsm.DocumentStatus!)
                    .ToList();

                DocumentStatuses.Clear();
                foreach (var documentStatus in documentStatuses)
                {
                    DocumentStatuses.Add(documentStatus);
                }
            });
        }

        /// <summary>
        /// Both lookups use the null-forgiving Value, so a session with no TerminalId or a terminal
        /// with no SeriesId throws InvalidOperationException and ends initialization.
        /// </summary>
        protected async Task RefreshTerminal()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);

                _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
            });
        }

        /// <summary>
        /// Remembers the selected series Id, clears the selection while the list is rebuilt, then
        /// reselects by Id among the new instances. If that Id is no longer present, the series
        /// stays null.
        /// </summary>
        protected async Task RefreshSeries()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var series = await _seriesService.GetAllAsync();
                var selectedSeriesId = DocumentModel.Series?.Id;
                DocumentModel.Series = null;
                Series.Clear();
                foreach (var value in series)
                {
                    Series.Add(value);
                }
                // A new List instance is assigned so the generated setter raises a change;
                // refilling the same list alone would not notify the binding.
                Series = new List<Series>(Series);
                if (selectedSeriesId.HasValue)
                {
                    DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
                }
            });
        }

        /// <summary>
        /// Clears and refills Uoms on the UI thread from the unit service.
        /// </summary>
        protected async Task RefreshUOMs()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var uoms = await _uomService.GetAllAsync();
                Uoms.Clear();
                foreach (var uom in uoms)
                {
                    Uoms.Add(uom);
                }
            });
        }

        /// <summary>
        /// Fetches locations that have stock before switching to the UI thread, then rebuilds
        /// Locations while keeping the selected destination by Id, the same way RefreshSeries keeps
        /// the series.
        /// </summary>
        protected async Task RefreshLocations()
        {
            var locationFilter = new LocationFilter()
            {
                HasStock = true
            };
            var locations = await _locationService
                .GetAllAsync(null, locationFilter, ["Parent"]);
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var selectedLocationId = DocumentModel.DestinationLocation?.Id;
                DocumentModel.DestinationLocation = null;
                Locations.Clear();
                foreach (var location in locations)
                {
                    Locations.Add(location);
                }
                if (selectedLocationId.HasValue)
                {
                    DocumentModel.DestinationLocation = Locations.FirstOrDefault(l => l.Id == selectedLocationId);
                }
                // Needed so the grouped view regroups and resorts after the source collection was
                // rebuilt.
                LocationsView.Refresh();
            });
        }

        /// <summary>
        /// Finds the RM mapping flagged IsInitial, then returns the matching instance from
        /// DocumentStatuses so that selectors bound to that list show it. Either First throws when
        /// there is no match.
        /// </summary>
        private DocumentStatus GetInitialDocumentStatus()
        {
            var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings
                .First(m => m.DocumentTypeId == _rmDocumentType?.Id && m.IsInitial);
            var documentStatus = DocumentStatuses
                .First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);

            return documentStatus;
        }
        /// <summary>
        /// Example: with status "open", Finish is shown and Return is hidden; with "finished",
        /// Finish is hidden and Return is shown. A null status also shows Finish.
        /// </summary>
        private void RefreshVisibilities()
        {
            IsFinishButtonVisible = DocumentModel.DocumentStatus?.Code != "closed" &&
                DocumentModel.DocumentStatus?.Code != "canceled" &&
                DocumentModel.DocumentStatus?.Code != "quality_control" &&
                DocumentModel.DocumentStatus?.Code != "finished";
            IsReturnButtonVisible = DocumentModel.DocumentStatus?.Code == "finished";

            OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
        }


        /// <summary>
        /// Builds a blank document dated today, with the RM type, the initial status and the
        /// terminal's series taken from Series.
        /// </summary>
        private void PrepareNewDocument()
        {
            var newDocumentModel = new DocumentModel()
            {
                Date = DateTime.Today,
                DocumentType = _rmDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id)
            };
            // IsChanged is reset both before and after the swap so the new document starts with
            // Save disabled, since CanSave reads only this flag.
            newDocumentModel.IsChanged = false;

            DocumentModel = newDocumentModel;
            DocumentModel.IsChanged = false;

            // Reads the mapping for the new status to set IsClosed and AllowEdit. First throws if
            // the RM type has no mapping for that status.
            var documentStatusMapping = _documentTypeDocumentStatusMappings
                .First(m => m.DocumentTypeId == _rmDocumentType?.Id
                    && m.DocumentStatusId == DocumentModel.DocumentStatusId);

            IsClosed = documentStatusMapping.IsFinal;
            AllowEdit = documentStatusMapping.AllowEdit;

            RefreshVisibilities();
        }

        /// <summary>
        /// Clears the document Id, every line Id and every line's allocations so saving the copy
        /// creates new records. Supplier, series and line contents are kept, while the date becomes
        /// today and the status returns to the initial one.
        /// </summary>
        private void DuplicateDocument()
        {
            var document = DocumentModel.GetEntity();

            document.Id = null;
            foreach (var line in document.DocumentLines ?? [])
            {
                line.Id = null;
                line.DocumentLineAllocations = [];
            }

            var duplicatedDocumentModel = new DocumentModel(document)
            {
                Date = DateTime.Today,
                DocumentStatus = GetInitialDocumentStatus()
            };
            duplicatedDocumentModel.IsChanged = false;

            DocumentModel = duplicatedDocumentModel;
            DocumentModel.IsChanged = false;
            var documentStatusMapping = _documentTypeDocumentStatusMappings
                .First(m => m.DocumentTypeId == _rmDocumentType?.Id
                    && m.DocumentStatusId == DocumentModel.DocumentStatusId);

            IsClosed = documentStatusMapping.IsFinal;
            AllowEdit = documentStatusMapping.AllowEdit;

            RefreshVisibilities();
        }


        /// <summary>
        /// Fetches the document with the RM includes and throws when it is missing or has no line
        /// list. The callers either catch the exception or let it reach InitializeAsync.
        /// </summary>
        public async Task LoadDocumentAsync(Guid documentId)
        {
            var document = await _documentService.FindByIdAsync(documentId,
                DocumentUtil.DocumentRMIncludes);

            if (document == null)
                throw new Exception("Documento não encontrado");

            if (document.DocumentLines == null)
                throw new Exception("Documento sem linhas");

            var documentModel = new DocumentModel(document);

            // Swaps in the instances held by Series and Locations so that selectors bound to those
            // lists match them; an Id not in the list gives null.
            documentModel.Series = Series.FirstOrDefault(s => s.Id == documentModel.SeriesId);

            documentModel.DestinationLocation = Locations.FirstOrDefault(l => l.Id == documentModel.DestinationLocationId);

            // Reuses the status instance from DocumentStatuses when one exists; a status not
            // mapped for RM is appended so it can still be shown.
            if (documentModel.DocumentStatus is not null)
            {
                var currentModelDocumentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);
                if (currentModelDocumentStatus == null)
                {
                    DocumentStatuses.Add(documentModel.DocumentStatus);
                }
                else
                {
                    documentModel.DocumentStatus = currentModelDocumentStatus;
                }
            }


            // Collects the destination handling unit Id of every allocation that has one; repeated
            // Ids are passed to GetByIdsAsync as they are.
            var handlingUnitIds = document.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                .Where(dla => dla.DestinationHandlingUnitId != null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .ToList();

            var handlingUnits = await _handlingUnitService.GetByIdsAsync(handlingUnitIds);

            HandlingUnits.Clear();
            foreach (var hu in handlingUnits)
            {
                HandlingUnits.Add(hu);
            }

            // Origin document Ids of attached lines, without repeats; the fetched documents refill
            // SourceDocuments, which in turn rebuilds SourceDocumentString.
            var documentIds = document.DocumentLines
                .Where(dl => dl.OriginDocumentId != null)
                .Select(dl => dl.OriginDocumentId!.Value)
                .Distinct()
                .ToList();

            var documentFilter = new DocumentFilter()
            {
                Ids = documentIds
            };
            var documents = await _documentService.GetAllAsync(null, documentFilter);
            SourceDocuments.Clear();
            foreach (var doc in documents)
            {
                SourceDocuments.Add(doc);
            }

            // The freshly built model is marked unchanged before and after assignment so Save
            // starts disabled after a load.
            documentModel.IsChanged = false;
            DocumentModel = documentModel;
            DocumentModel.IsChanged = false;

            // The mapping of the loaded status sets IsClosed and AllowEdit; First throws if the RM
            // type has no mapping for that status.
            var documentStatusMapping = _documentTypeDocumentStatusMappings
                .First(m => m.DocumentTypeId == _rmDocumentType?.Id
                    && m.DocumentStatusId == DocumentModel.DocumentStatusId);

            IsClosed = documentStatusMapping.IsFinal;
            AllowEdit = documentStatusMapping.AllowEdit;

            RefreshVisibilities();
        }

        /// <summary>
        /// Re-queries Save, detaches the old model's handler before disposing that model, and
        /// attaches the handler to the new one, so only the current model drives the commands.
        /// </summary>
        partial void OnDocumentModelChanged(DocumentModel oldValue, DocumentModel newValue)
        {
            SaveCommand.NotifyCanExecuteChanged();
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
                oldValue?.Dispose();
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += DocumentModel_PropertyChanged;
            }
        }

        /// <summary>
        /// A change of IsChanged toggles Save, and a change of Supplier toggles AttachDocument,
        /// because CanAttachDocument needs a supplier.
        /// </summary>
        private void DocumentModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DocumentModel.IsChanged):
                    SaveCommand.NotifyCanExecuteChanged();
                    break;
                case nameof(DocumentModel.Supplier):
                    AttachDocumentCommand.NotifyCanExecuteChanged();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Acts only when the selected line has no product reference. It opens an unfiltered
        /// product search and loads the chosen product into that line.
        /// </summary>
        [RelayCommand]
        async Task ReferenceDoubleClick()
        {
            if (SelectedLine is null)
                return;

            if ((string.IsNullOrWhiteSpace(SelectedLine.ProductReference)))
            {
                var productSearchWindow = new Shared.Client.Wpf.BackofficeWindows.ProductSearchWindow
                {
                    Owner = Window
                };
                if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result == null)
                {
                    return;
                }

                await LoadProductAsync(SelectedLine, productSearchWindow.Result.Id!.Value);
            }
        }

        /// <summary>
        /// Returns true when the line ends up with a product. It returns false when there is no
        /// supplier or line, the search is cancelled, or the typed reference matches no product. An
        /// empty reference opens the supplier-filtered search, and a reference equal to the current
        /// product's reference needs no reload.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (DocumentModel.Supplier == null)
                return false;
            if (SelectedLine == null)
                return false;

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var product = SearchProduct();
                if (product == null)
                    return false;

                await LoadProductAsync(SelectedLine, product.Id!.Value);
                return true;
            }

            if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
                return true;

            var productByRef = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
            if (productByRef == null)
                return false;

            await LoadProductAsync(SelectedLine, productByRef.Id!.Value);
            return true;
        }

        /// <summary>
        /// Limits the search to the product types of the supplier's SupplierProductTypes and hides
        /// products already on any line. This reads Supplier.SupplierProductTypes, which
        /// ShowSupplierSearchWindow requests through its includes.
        /// </summary>
        protected Product? SearchProduct()
        {
            if (DocumentModel.Supplier == null)
                return null;

            var productTypeIds = DocumentModel.Supplier.SupplierProductTypes
                .Where(spt => spt.ProductTypeId != null)
                .Select(spt => spt.ProductTypeId!.Value)
                .ToList();

            var excludedIds = DocumentModel.DocumentLines
                .Where(dl => dl.Product != null)
                .Select(dl => dl.Product!.Id!.Value)
                .Distinct()
                .ToList();

            var productSearchWindow = new Shared.Client.Wpf.BackofficeWindows.ProductSearchWindow(
                new ProductFilter
                {
                    ExcludedIds = excludedIds,
                    ProductTypeIds = productTypeIds
                })
            {
                Owner = Window
            };
            if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result == null)
            {
                return null;
            }
            return productSearchWindow.Result;
        }

        /// <summary>
        /// Reloads the product with the related data the line needs, then selects the default sales
        /// unit option, falling back to the first option, or to null when there are none.
        /// </summary>
        protected async Task LoadProductAsync(DocumentLineModel documentLine, Guid productId)
        {
            var includes = new[]
            {
                "EggProductionSystem",
                "ProductType",
                "ProductPackagings",
                "StockTrackingType",
                "UOM"
            };
            var product = await _productService.FindByIdAsync(productId, includes);

            if (product == null)
                throw new Exception("Produto não encontrado");

            documentLine.Product = new ProductModel(product);

            documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom)
                ?? documentLine.SalesUomOptions.FirstOrDefault();
        }
        /// <summary>
        /// Called at the end of a grid row; it always appends and selects a new line and reports
        /// success.
        /// </summary>
        public async Task<bool> OnEndOfLine()
        {
            await AddLine();
            return true;
        }

        /// <summary>
        /// Clearing the supplier raises Supplier on the model, which disables AttachDocument
        /// through DocumentModel_PropertyChanged.
        /// </summary>
        [RelayCommand]
        protected void SupplierClear()
        {
            DocumentModel.Supplier = null;
        }

        /// <summary>
        /// Searches active suppliers and includes their SupplierProductTypes for SearchProduct. It
        /// returns null when the dialog is cancelled or nothing is chosen.
        /// </summary>
        protected Supplier? ShowSupplierSearchWindow()
        {
            var includes = new[]
            {
                "SupplierProductTypes"
            };
            var supplierSearchWindow = new SupplierSearchWindow(new SupplierFilter()
            {
                IsActive = true
            }, includes, true)
            {
                Owner = Window
            };
            if (supplierSearchWindow.ShowDialog() != true || supplierSearchWindow.Result == null)
            {
                return null;
            }
            return supplierSearchWindow.Result;
        }

        [RelayCommand]
        protected void SupplierSearch()
        {
            var supplier = ShowSupplierSearchWindow();
            if (supplier == null)
                return;

            DocumentModel.Supplier = supplier;
        }

        /// <summary>
        /// Builds a map from each origin document Id to the origin line Ids already attached, so
        /// the search window can tell which lines are taken. It requires a series and a supplier,
        /// both read with the null-forgiving operator.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAttachDocument))]
        public async Task AttachDocument()
        {
            var dictionary = new Dictionary<Guid, List<Guid>>();
            foreach (var documentLineModel in DocumentModel.DocumentLines)
            {
                if (documentLineModel.OriginDocumentId == null)
                    continue;
                if (documentLineModel.OriginDocumentLineId == null)
                    continue;

                if (!dictionary.ContainsKey(documentLineModel.OriginDocumentId.Value))
                {
                    dictionary.Add(documentLineModel.OriginDocumentId.Value, new List<Guid>());
                }

                dictionary[documentLineModel.OriginDocumentId.Value].Add(documentLineModel.OriginDocumentLineId.Value);
            }

            var rfDocumentSearchWindow = new DocumentRFSearchWindow(DocumentModel.Series!.Id!.Value,
                DocumentModel.Supplier!.Id!.Value,
                dictionary)
            {
                Owner = Window
            };
            var showDialogResult = rfDocumentSearchWindow.ShowDialog();
            if (showDialogResult is null || showDialogResult == false)
            {
                return;
            }

            Document? newDocument = rfDocumentSearchWindow.Result;
            if (newDocument == null || newDocument.DocumentLines == null)
            {
                return;
            }

            var documentLineIds = newDocument.DocumentLines.Select(dl => dl.Id).ToList();

            var includes = new[]
            {
                "DocumentLines.Product",
                "DocumentLines.Product.ProductType",
                "DocumentLines.Product.StockTrackingType",
                "DocumentLines.UOM",
                "DocumentLines.DocumentLineAllocations",
                "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.UOM"
            };
            // Reloads the chosen document with product, unit and allocation details, then keeps
            // only the lines picked in the dialog, matched by the Ids taken before the reload.
            newDocument = await _documentService.FindByIdAsync(newDocument.Id!.Value, includes);

            if (newDocument == null || newDocument.DocumentLines == null)
                return;

            var newDocumentLineModels = newDocument.DocumentLines
                .Where(dl => documentLineIds.Contains(dl.Id));

            // A document attached for the first time gets an Information header line at the end,
            // and its lines follow it. Otherwise new lines go right after the last line from that
            // document. Example: with lines [H1, a, b, X], attaching more from document 1 inserts
            // at index 3, before X.
            var headerLineModel = DocumentModel.DocumentLines
                .FirstOrDefault(l => l.OriginDocumentId == newDocument.Id && l.DocumentLineType == DocumentLineType.Information);
            var insertPosition = DocumentModel.DocumentLines.Count;
            if (headerLineModel == null)
            {
                DocumentModel.DocumentLines.Add(new DocumentLineModel()
                {
                    DocumentLineType = DocumentLineType.Information,
                    Description = "Referente ao documento " + newDocument.Barcode,
                    OriginDocument = newDocument
                });
                insertPosition = DocumentModel.DocumentLines.Count;
            }
            else
            {
                var lastDocumentLineModel = DocumentModel.DocumentLines.LastOrDefault(l => l.OriginDocumentId == newDocument.Id);
                if (lastDocumentLineModel != null)
                {
                    insertPosition = DocumentModel.DocumentLines.IndexOf(lastDocumentLineModel) + 1;
                }
            }

            // Skips lines already attached by OriginDocumentLineId. Each new line takes the source
            // quantity as OrderedQuantity, starts at zero quantity, records its origin and loses
            // its Id, so saving creates a new line.
            foreach (var documentLine in newDocumentLineModels)
            {
                if (DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentLineId == documentLine.Id) == null)
                {
                    documentLine.OrderedQuantity = documentLine.Quantity;
                    documentLine.Quantity = 0;
                    documentLine.OriginDocumentId = newDocument.Id;
                    documentLine.OriginDocumentLineNumber = documentLine.LineNumber;
                    documentLine.LineNumber = 0;
                    documentLine.OriginDocumentLineId = documentLine.Id;
                    documentLine.Id = null;
                    DocumentModel.DocumentLines.Insert(insertPosition, new DocumentLineModel(documentLine));
                    insertPosition++;
                }
            }

            // Selects the last line of the whole document, which is the newly inserted block only
            // when that block sits at the end.
            SelectedLine = DocumentModel.DocumentLines.LastOrDefault();

            if (SourceDocuments.FirstOrDefault(d => d.Id == newDocument.Id) == null)
            {
                SourceDocuments.Add(newDocument);
            }

            await Task.CompletedTask;
        }

        protected bool CanAttachDocument()
        {
            return DocumentModel.Supplier != null;
        }

        /// <summary>
        /// Edits a clone so cancelling leaves the line untouched. The dialog works on a copy of the
        /// handling unit list; on confirmation, units it added are merged into HandlingUnits and
        /// the line is replaced at the same index by a recalculated model. The result is dropped if
        /// the line has meanwhile left the document.
        /// </summary>
        [RelayCommand]
        public void LineDetails(DocumentLineModel selectedLineModel)
        {
            if (selectedLineModel == null)
                return;

            var selectedLine = selectedLineModel.GetEntity().GetClone();

            var lineHandlingUnits = HandlingUnits.ToList();

            var detailsDialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, selectedLine, lineHandlingUnits)
            {
                Owner = Window,
            };
            if (detailsDialog.ShowDialog() != true || detailsDialog.Result == null)
            {
                return;
            }

            var index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
            if (index < 0)
            {
                return;
            }

            foreach (var hu in lineHandlingUnits)
            {
                if (!HandlingUnits.Contains(hu))
                    HandlingUnits.Add(hu);
            }

            var lineModel = new DocumentLineModel(detailsDialog.Result);
            lineModel.RecalculateQuantity();

            DocumentModel.DocumentLines.RemoveAt(index);
            DocumentModel.DocumentLines.Insert(index, lineModel);
        }

        /// <summary>
        /// Appends an empty line and selects it; Save later drops it unless a product was set.
        /// </summary>
        [RelayCommand]
        public async Task AddLine()
        {
            var documentLine = new DocumentLineModel();
            DocumentModel.DocumentLines.Add(documentLine);
            SelectedLine = documentLine;

            await Task.CompletedTask;
        }

        /// <summary>
        /// Puts every allocation without a destination unit onto one new pallet. The counter is the
        /// highest Counter among unsaved units plus one, so unsaved counters 1 and 2 give 3 and the
        /// identifier "PAL0003"; stored units are not counted.
        /// </summary>
        [RelayCommand]
        public void PackLines()
        {
            var documentLineAllocationsToPack = DocumentModel.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Where(dla => dla.DestinationHandlingUnit is null)
                .ToList();
            if (documentLineAllocationsToPack.Count() == 0)
            {
                _messageDialogService.ShowError("Não existem items para paletizar", "Erro Validação");
                return;
            }

            var counter = (HandlingUnits
                .Where(hu => !hu.Id.HasValue)
                .Max(hu => (int?)hu.Counter) ?? 0) + 1;

            var handlingUnit = new HandlingUnit()
            {
                HandlingUnitTypeId = _palletHandlingUnitType!.Id,
                Counter = counter,
                HandlingUnitIdentifier = "PAL" + counter.ToString("D4")
            };
            HandlingUnits.Add(handlingUnit);
            foreach (var documentLineAllocation in documentLineAllocationsToPack)
            {
                documentLineAllocation.DestinationHandlingUnit = handlingUnit;
            }
        }

        private bool CanPackLines()
        {
            var haveDocumentLineAllocationsToPack = DocumentModel.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Any(dla => dla.DestinationHandlingUnit is null);
            if (!haveDocumentLineAllocationsToPack)
                return false;

            return true;
        }

        /// <summary>
        /// Removes the selected line and tidies up its origin document. Removing a header drops all
        /// of that document's lines, and removing its last non-header line drops the remaining
        /// header too; either case also drops the document from SourceDocuments.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanRemoveLine))]
        public void RemoveLine()
        {
            if (SelectedLine == null) return;
            var index = DocumentModel.DocumentLines.IndexOf(SelectedLine);


            var lineType = SelectedLine.DocumentLineType;

            var originDocumentId = SelectedLine.OriginDocumentId;

            DocumentModel.DocumentLines.Remove(SelectedLine);

            // With no lines left, there is nothing to tidy or select.
            if (DocumentModel.DocumentLines.Count == 0) return;

            if (originDocumentId != null)
            {
                // remove related lines
                if (lineType == DocumentLineType.Information)
                {
                    // remove all related lines
                    var relatedLines = DocumentModel.DocumentLines
                        .Where(l => l.OriginDocumentId == originDocumentId == true)
                        .ToList();

                    foreach (var relatedLine in relatedLines)
                    {
                        DocumentModel.DocumentLines.Remove(relatedLine);
                    }

                    var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                    if (sourceDocument != null)
                    {
                        SourceDocuments.Remove(sourceDocument);
                    }
                }
                else
                {
                    // Last Removed Line from Document
                    var firstDocumentLine = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == originDocumentId);
                    var existsAnyDocumentLine = DocumentModel.DocumentLines.Any(l => l.OriginDocumentId == originDocumentId
                        && l.DocumentLineType != DocumentLineType.Information);
                    if (firstDocumentLine != null && !existsAnyDocumentLine)
                    {
                        // remove all related lines
                        var relatedLines = DocumentModel.DocumentLines
                            .Where(l => l.OriginDocumentId == originDocumentId)
                            .ToList();

                        foreach (var relatedLine in relatedLines)
                        {
                            DocumentModel.DocumentLines.Remove(relatedLine);
                        }

                        var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                        if (sourceDocument != null)
                        {
                            SourceDocuments.Remove(sourceDocument);
                        }
                    }
                }
            }

            if (DocumentModel.DocumentLines.Count == 0) return;

            // Keeps the selection near the removed position. Example: removing index 4 of 5 lines
            // leaves 4, so the line at index 3 is selected.
            var closeindex = Math.Min(index, DocumentModel.DocumentLines.Count - 1);
            SelectedLine = DocumentModel.DocumentLines[closeindex];

        }

        /// <summary>
        /// Removal needs a selected line; SelectedLine re-queries this whenever it changes.
        /// </summary>
        private bool CanRemoveLine()
        {
            if (SelectedLine == null) return false;
            return true;
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Only asks for the window to close; unsaved changes are not checked here.
        /// </summary>
        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        /// <summary>
        /// Shows the validator's reason in an error dialog and reports whether the document may be
        /// saved.
        /// </summary>
        protected bool Validate(Document document)
        {
            var result = _documentValidator.Validate(document);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the header destination location into every allocation of the model, then works on
        /// a cloned entity. A requested status is set only on the clone. After the save the stored
        /// document is reloaded, and the method returns true only when the save succeeded.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task<bool> Save(DocumentStatus? newDocumentStatus = null)
        {
            foreach (var documentLine in DocumentModel.DocumentLines)
            {
                foreach (var allocation in documentLine.DocumentLineAllocations)
                {
                    allocation.DestinationLocation = DocumentModel.DestinationLocation;
                }                
            }

            Document document = DocumentModel.GetEntity().GetClone();

            if (newDocumentStatus != null)
            {
                document.DocumentStatus = newDocumentStatus;
                document.DocumentStatusId = newDocumentStatus.Id;
            }

            // Drops lines without a product unless they are Information or Adjustment lines, such
            // as an empty row left by AddLine.
            document.DocumentLines = [.. document.DocumentLines.Where(dl =>
                dl.DocumentLineType == DocumentLineType.Information
                    || dl.DocumentLineType == DocumentLineType.Adjustment
                    || dl.Product != null
            )];

            if (!Validate(document))
                return false;

            // A line counts as unsatisfied when its ordered quantity is positive and exceeds the
            // sum of its allocation quantities. For example, ordered 10 with allocations of 4 and
            // 2 makes the user confirm before finishing.
            if (document.DocumentStatus.Code == "finished")
            {
                bool anyDocumentLineUnsatisfied = document.DocumentLines.Any(dl =>
                    dl.OrderedQuantity > 0m && dl.OrderedQuantity > (dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>()).Sum(dla => dla.Quantity));
                if (anyDocumentLineUnsatisfied)
                {
                    var cancelCloseDocumentAnswer = _messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Warning);
                    if (cancelCloseDocumentAnswer == MessageDialogResult.Cancel)
                        return false;
                }
            }

            // The message is chosen before saving because the reload afterwards gives the document
            // an Id.
            var message = !document.Id.HasValue ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var documentId = await _documentService.SaveDocumentAsync(document);

                // Reloading replaces DocumentModel with the stored state, which resets IsChanged
                // and recomputes the status flags.
                await LoadDocumentAsync(documentId);

                _toastManager.Show(message, "Successo", "WindowArea");
                return true;
            }
            catch (Exception ex)
            {
                // Joins the messages of the whole inner-exception chain, one per line, into a
                // single error text.
                StringBuilder excMessage = new StringBuilder();
                Exception? exception = ex;
                while (exception != null)
                {
                    excMessage.AppendLine(exception.Message);
                    exception = exception.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + excMessage, "Erro");
                return false;
            }
        }


        /// <summary>
        /// Save is enabled only while the model reports unsaved changes.
        /// </summary>
        protected bool CanSave()
        {
            return DocumentModel.IsChanged;
        }

        [RelayCommand]
        public async Task SaveAndQualityControl()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Saves with the "finished" status taken from DocumentStatuses; First throws if that
        /// status is not mapped for RM.
        /// </summary>
        [RelayCommand]
        public async Task SaveAndFinish()
        {
            var finishedDocumentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
            await Save(finishedDocumentStatus);
        }


        /// <summary>
        /// After confirmation, goes through the full Save path with the "canceled" status,
        /// including validation and line filtering.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanCancelDocument))]
        public async Task CancelDocument()
        {
            var answer = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.YesNo , MessageDialogIcon.Warning);
            if (answer != MessageDialogResult.Yes)
                return;

            var canceledDocumentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");
            await Save(canceledDocumentStatus);
        }

        /// <summary>
        /// Cancelling is allowed only from the draft, open or confirmed statuses.
        /// </summary>
        protected bool CanCancelDocument()
        {
            if (DocumentModel.DocumentStatus == null)
                return false;
            
            List<string> allowedDocumentStatus = ["draft", "open", "confirmed"];
            if (!allowedDocumentStatus.Contains(DocumentModel.DocumentStatus.Code))
                    return false;
            return true;
        }


        /// <summary>
        /// Replaces the current document with a fresh one without checking for unsaved changes.
        /// </summary>
        [RelayCommand]
        private void New()
        {
            PrepareNewDocument();
        }

        /// <summary>
        /// Turns the current stored document into an unsaved copy through DuplicateDocument.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateDocument();
        }

        /// <summary>
        /// After confirmation, asks the service to set the stored document's status to "canceled"
        /// and reloads it, so local unsaved edits are not sent.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        async Task Delete()
        {
            if (!DocumentModel.Id.HasValue)
                return;

            var answer = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning);
            if (answer != MessageDialogResult.Yes)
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
        /// Needs a stored document that is not already canceled.
        /// </summary>
        protected bool CanDelete()
        {
            if (DocumentModel.Id == null)
                return false;

            if (DocumentModel.DocumentStatus?.Code == "canceled")
                return false;

            return true;
        }


        /// <summary>
        /// Loads the first RM document of the current series, unless it is the one already shown.
        /// </summary>
        [RelayCommand]
        async Task First()
        {
            if (_rmDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetFirstAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
            if (document == null || document.Id == DocumentModel.Id)
                return;
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Loads the next RM document in the same series after the current stored one, unless none
        /// is returned or it is the same document.
        /// </summary>
        [RelayCommand]
        async Task Next()
        {
            if (!DocumentModel.Id.HasValue) return;

            if (_rmDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetNextAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
                return;
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Loads the previous RM document in the same series, with the same guards as Next.
        /// </summary>
        [RelayCommand]
        async Task Previous()
        {
            if (!DocumentModel.Id.HasValue) return;

            if (_rmDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetPreviousAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
            if (document is null || document.Id == DocumentModel.Id)
                return;
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Loads the last RM document of the current series, unless it is the one already shown.
        /// </summary>
        [RelayCommand]
        async Task Last()
        {
            if (_rmDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetLastAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
            if (document is null || document.Id == DocumentModel.Id)
                return;
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Opens the return dialog for a closed document, using the current entity; the dialog's
        /// result is not read here.
        /// </summary>
        [RelayCommand]
        private async Task Return()
        {
            if (_rmDocumentType == null || DocumentModel.Series is null)
                return;

            if (!IsClosed)
                return;

            var documentRMReturnDialog = new DocumentRMReturnDialog(DocumentModel.GetEntity())
            {
                Owner = Window
            };

            documentRMReturnDialog.ShowDialog();

            await Task.CompletedTask;
        }

        /// <summary>
        /// True while a stored document is shown (it has an Id), false for a new one.
        /// </summary>
        public bool IsEditMode => DocumentModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => DocumentModel.Id != null;
    }
}
