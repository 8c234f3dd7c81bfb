/*
 * Drives a WPF window that creates, shows and edits one document of the type whose code is passed
 * to the constructor, with lines of products taken from an egg-producing origin location into a
 * stocked destination location. The constructor resolves services, builds grouped views of the two
 * location lists and starts InitializeAsync, which loads all reference data before it either
 * prepares a new document or loads a stored one. DocumentModel is the shared state: new, load and
 * duplicate each replace it and attach DocumentModel_PropertyChanged, so that a change of origin
 * recomputes the egg production system and reloads the destinations. Choosing a product for a line
 * builds that line's single allocation with a hatchery lot, and PackLines puts every unpacked
 * allocation on one new pallet. Save copies the header locations onto the allocations, drops lines
 * with no product, validates, stores and reloads, while First, Previous, Next and Last move within
 * the current type and series.
 */
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using Shared.Ui.Enums;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentGRDetailVM : ObservableObject
    {
        /// <summary>
        /// Owner for the product search and line detail dialogs; when it is null, WPF opens those
        /// dialogs with no owner.
        /// </summary>
        public Window? Window { get; set; }
        /// <summary>
        /// Raised by Cancel and when InitializeAsync fails; the view model never closes a window
        /// itself, so the host has to subscribe to this event.
        /// </summary>
        public event Action? RequestClose;

        /// <summary>
        /// Grouped by each location's Parent through the group description added in the
        /// constructor; RefreshOriginLocations calls Refresh on it after refilling the list.
        /// </summary>
        public ICollectionView OriginLocationsView { get; init; }
        public ICollectionView DestinationLocationsView { get; init; }

        /// <summary>
        /// The origin can change only while no line has any allocation, because allocations copy
        /// the origin and a lot built from its site. Filling or removing allocations doesn't go
        /// through the documentModel setter, so LoadProductAsync and RemoveLine raise this
        /// notification themselves.
        /// </summary>
        public bool CanChangeOriginLocation => !DocumentModel.DocumentLines.Any(dl => dl.DocumentLineAllocations.Count > 0);

        /// <summary>
        /// A stored document shows its type description and barcode, and a new one shows "Criar "
        /// followed by the description.
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                if (DocumentModel.Id.HasValue)
                {
                    // Before RefreshData sets _grDocumentType the description is null, and
                    // concatenation treats null as empty, so the title is then just the barcode
                    // after a space.
                    return _grDocumentType?.Description + " " + DocumentModel.Barcode;
                }
                return "Criar " + _grDocumentType?.Description;
            }
        }

        /// <summary>
        /// Each service is resolved once in the constructor through
        /// ServiceLocator.GetRequiredService and kept for the life of the view model.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;
        private readonly SessionManager _sessionManager;
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly ILotTypeService _lotTypeService;
        private readonly Shared.Ui.Interfaces.IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly IUOMService _uomService;
        private readonly ILocationService _locationService;
        private readonly Shared.Ui.Interfaces.IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// One validator instance, used by Validate on every save.
        /// </summary>
        private readonly DocumentValidator _documentValidator = new();

        /// <summary>
        /// The type whose documents this screen shows: GR, or DF from the DF index.
        /// </summary>
        private readonly string _documentTypeCode;
        /// <summary>
        /// The DocumentType whose Code equals _documentTypeCode, set by RefreshData; it supplies
        /// the type for new documents, the title, the status query and the type Id for navigation.
        /// First throws when no type has that code, and InitializeAsync then shows the error and
        /// requests close.
        /// </summary>
        private DocumentType? _grDocumentType;
        /// <summary>
        /// All egg production systems; RefreshEggProductionSystem picks from this list the one that
        /// matches the origin's site.
        /// </summary>
        private List<EggProductionSystem> _eggProductionSystems = new();

        /// <summary>
        /// Production system of the current origin's egg producer site, or null while there is no
        /// origin; it narrows product search and rejects typed references from other systems.
        /// </summary>
        private EggProductionSystem? _eggProductionSystem;

        /// <summary>
        /// Type given to every pallet created by PackLines.
        /// </summary>
        private HandlingUnitType? _palletHandlingUnitType;

        private List<LotType> _lotTypes = new();

        /// <summary>
        /// Lot type found by the code "rawegg"; it is passed to LotUtil.CreateHatcheryLot for each
        /// allocation that LoadProductAsync builds.
        /// </summary>
        private LotType? _hatcheryLotType;

        /// <summary>
        /// Product type found by the code "rawegg"; product search and typed references are limited
        /// to it.
        /// </summary>
        private ProductType? _raweggProductType;

        /// <summary>
        /// Status mappings for all document types, loaded once; they give the initial status of new
        /// documents and tell whether a loaded document's status is final.
        /// </summary>
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();

        /// <summary>
        /// Terminal of the current session, loaded by RefreshTerminal.
        /// </summary>
        private Terminal? _terminal;

        /// <summary>
        /// Series of that terminal; new documents start in this series.
        /// </summary>
        private Series? _terminalSeries;

        /// <summary>
        /// Assigning a new model raises notifications for IsEditMode, the title and
        /// CanChangeOriginLocation, and re-evaluates whether Duplicate and Delete can run. Every
        /// path that assigns a new model also attaches DocumentModel_PropertyChanged to it, and a
        /// new path must do the same or an origin change will no longer reload the destinations.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyPropertyChangedFor(nameof(IsEditMode))]
        [NotifyPropertyChangedFor(nameof(DocumentTitle))]
        [NotifyPropertyChangedFor(nameof(CanChangeOriginLocation))]
        private DocumentModel documentModel = new DocumentModel();

        /// <summary>
        /// Handling units the allocations point to: the ones loaded with the document, plus unsaved
        /// pallets (Id null) from PackLines and units added through the line detail dialog.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<HandlingUnit> handlingUnits = new ObservableCollection<HandlingUnit>();

        /// <summary>
        /// Statuses that can be selected for this document type, ordered by mapping SortOrder and
        /// filled by RefreshDocumentStatuses.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<DocumentStatus> documentStatuses = new ObservableCollection<DocumentStatus>();
        /// <summary>
        /// Locations that produce eggs, filled by RefreshOriginLocations and bound through
        /// OriginLocationsView.
        /// </summary>
        public ObservableCollection<Location> OriginLocations { get; } = new ObservableCollection<Location>();
        /// <summary>
        /// Stocked locations under the current origin's parent, rebuilt by
        /// RefreshDestinationLocations on each origin change.
        /// </summary>
        public ObservableCollection<Location> DestinationLocations { get; } = new ObservableCollection<Location>();

        /// <summary>
        /// All units of measure, filled by RefreshUOMs.
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<UOM> uoms =
    new ObservableCollection<UOM>();

        /// <summary>
        /// All series; the document's Series property is kept pointing at an instance from this
        /// list.
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<Series> series =
            new ObservableCollection<Series>();

        /// <summary>
        /// The grid's current line; ReferenceDoubleClick, OnReferenceLostFocus, QuantityLostFocus
        /// and RemoveLine act on it, and a change re-evaluates whether RemoveLine can run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
        public DocumentLineModel? selectedLine;

        /// <summary>
        /// Set only while RemoveLine runs; QuantityLostFocus then returns at once, so a quantity
        /// commit raised during the removal doesn't write into the allocation of the line that gets
        /// selected next.
        /// </summary>
        private bool _isRemovingLine = false;

        /// <summary>
        /// True when the loaded document's type and status mapping is final; it is passed to the
        /// line detail dialog and reset to false for new and duplicated documents.
        /// </summary>
        [ObservableProperty]
        private bool isClosed;

        /// <summary>
        /// A null documentId opens a new document. InitializeAsync isn't awaited, so the
        /// constructor returns before any data is loaded, and load errors reach the user through a
        /// dialog and RequestClose rather than through the caller.
        /// </summary>
        public DocumentGRDetailVM(Guid? documentId = null, string documentTypeCode = DocumentType.GRCode)
        {
            _documentTypeCode = documentTypeCode;
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<Shared.Ui.Interfaces.IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<Shared.Ui.Interfaces.IUIThreadHelper>();

            // GetDefaultView returns the default view shared by every binding to OriginLocations,
            // so the grouping added here applies to all of them.
            OriginLocationsView = CollectionViewSource.GetDefaultView(OriginLocations);
            OriginLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>((l) => l.Parent));

            DestinationLocationsView = CollectionViewSource.GetDefaultView(DestinationLocations);
            DestinationLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>((l) => l.Parent));

            // The task is discarded on purpose; InitializeAsync handles its own exceptions.
            _ = InitializeAsync(documentId);
        }

        /// <summary>
        /// RefreshData has to finish first: PrepareNewDocument needs the initial status and the
        /// terminal series, and LoadDocumentAsync matches the stored status, series and origin by
        /// Id against the collections that RefreshData fills.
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
                _messageDialogService.Show(ex.Message, "Erro interno");
                RequestClose?.Invoke();
            }
        }

        /// <summary>
        /// The order matters: _grDocumentType must be set before RefreshDocumentStatuses reads its
        /// Id, and RefreshTerminal must finish before a new document takes _terminalSeries. The
        /// last four loads are started together and awaited as a group.
        /// </summary>
        protected async Task RefreshData()
        {
            var documentTypes = await _documentTypeService.GetAllAsync(null, null,  null, false);
            _grDocumentType = documentTypes.First(t => t.Code == _documentTypeCode);

            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync(null, false);


            var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync(null, false);
            // First throws InvalidOperationException when the pallet code is missing;
            // InitializeAsync catches it.
            _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

            _lotTypes = await _lotTypeService.GetAllAsync(null, false);
            _hatcheryLotType = _lotTypes.First(lt => lt.Code == "rawegg");

            _eggProductionSystems = await _eggProductionSystemService.GetAllAsync(null, false);

            var productTypes = await _productTypeService.GetAllAsync(null, false);
            _raweggProductType = productTypes.First(pt => pt.Code == "rawegg");

            await RefreshDocumentStatuses();
            await RefreshTerminal();
            await Task.WhenAll(
                RefreshSeries(),
                RefreshUOMs(),
                RefreshOriginLocations(),
                RefreshDestinationLocations()
            );
        }

        /// <summary>
        /// Follows origin, then its EggProducerSite, then that site's EggProductionSystem, and
        /// stores the matching instance from _eggProductionSystems by Id. With no origin the system
        /// becomes null, a missing site or system throws with its own message, and First throws
        /// when the Id isn't in the loaded list.
        /// </summary>
        protected void RefreshEggProductionSystem()
        {
            if (DocumentModel.OriginLocation == null)
            {
                _eggProductionSystem = null;
                return;
            }
            
            if (DocumentModel.OriginLocation.EggProducerSite == null)
            {
                throw new Exception("Pavilhão sem estabelecimento de postura");
            }

            if (DocumentModel.OriginLocation.EggProducerSite.EggProductionSystem == null)
            {
                throw new Exception("Estabelecimento de postura sem modo de produção");
            }

            _eggProductionSystem = _eggProductionSystems.First(e => e.Id == DocumentModel.OriginLocation.EggProducerSite.EggProductionSystem.Id);
        }

        /// <summary>
        /// Queries the mappings of this type with their DocumentStatus included. For example,
        /// mappings with SortOrder 1, 2 and 3 where the second has CanBeSelected false leave the
        /// list holding the first and third statuses, in that order.
        /// </summary>
        protected async Task RefreshDocumentStatuses()
        {
            var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_grDocumentType!.Id!.Value, ["DocumentStatus"]);
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var documentStatuses = documentTypeDocumentStatusMappings
                    .OrderBy(dsm => dsm.SortOrder)
                    .Where(dsm => dsm.DocumentStatus != null && dsm.CanBeSelected)
                    .Select(dsm => dsm.DocumentStatus!)
                    .ToList();

                // The list is cleared and refilled in place, so bindings to DocumentStatuses keep
                // the same collection instance.
                DocumentStatuses.Clear();
                foreach (var documentStatus in documentStatuses)
                {
                    DocumentStatuses.Add(documentStatus);
                }
            });
        }

        /// <summary>
        /// The session must have a TerminalId and the terminal a SeriesId; if either is null,
        /// .Value throws InvalidOperationException.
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
        /// The selected series' Id is remembered and the property cleared before the list is
        /// rebuilt, then set again to the new instance with that Id. If no series has that Id
        /// anymore, Series stays null.
        /// </summary>
        protected async Task RefreshSeries()
        {
            var series = await _seriesService.GetAllAsync(null, false);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var selectedSeriesId = DocumentModel.Series?.Id;
                DocumentModel.Series = null;

                Series.Clear();
                foreach (var s in series)
                {
                    Series.Add(s);
                }

                if (selectedSeriesId.HasValue)
                {
                    DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
                }
            });
        }

        /// <summary>
        /// Replaces the contents of Uoms with all units from the service, on the UI thread.
        /// </summary>
        protected async Task RefreshUOMs()
        {
            var uoms = await _uomService.GetAllAsync(null, null, null, false);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Uoms.Clear();
                foreach (var uom in uoms)
                {
                    Uoms.Add(uom);
                }
            });
        }

        /// <summary>
        /// Loads egg-producing locations with their Parent included, because the grouped view
        /// groups them by Parent. The selection keeps the location with the same Id, otherwise
        /// falls back to the first location, and stays null only when the list is empty.
        /// </summary>
        protected async Task RefreshOriginLocations()
        {
            var locationFilter = new LocationFilter()
            {
                ProducesEggs = true,
            };

            var includes = new[] { nameof(Location.Parent) };

            var originLocations = await _locationService.GetAllAsync(null, locationFilter, includes, false);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var selectedOriginLocationId = DocumentModel.OriginLocation?.Id;

                OriginLocations.Clear();
                foreach (var originLocation in originLocations)
                {
                    OriginLocations.Add(originLocation);
                }

                // Cleared before the lookup so the model never keeps an instance that has left the
                // list; when the handler is attached, each assignment of OriginLocation here
                // triggers a destination reload.
                DocumentModel.OriginLocation = null;
                if (selectedOriginLocationId.HasValue)
                {
                    DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedOriginLocationId);
                }

                if (DocumentModel.OriginLocation == null && OriginLocations.Count() > 0)
                {
                    DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
                }
                OriginLocationsView.Refresh();
            });
        }

        /// <summary>
        /// With no origin the list stays empty. The parent filter is the origin's ParentId, or the
        /// origin's own Id when it has no parent: an origin under site S lists stocked locations
        /// under S, and a top-level origin T lists those under T.
        /// </summary>
        protected async Task RefreshDestinationLocations()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The list is emptied before the query, so stale destinations from the previous
                // origin are gone while the new ones load.
                DestinationLocations.Clear();
            });
            if (DocumentModel.OriginLocation == null)
            {
                return;
            }
            var originLocationParentId = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id;
            var locationFilter = new LocationFilter()
            {
                HasStock = true,
                ParentId = originLocationParentId!.Value,
            };
            var includes = new[] { nameof(Location.Parent) };

            var destinationLocations = await _locationService.GetAllAsync(null, locationFilter, includes, false);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var selectedDestinationLocationId = DocumentModel.DestinationLocation?.Id;

                DestinationLocations.Clear();
                foreach (var destinationLocation in destinationLocations)
                {
                    DestinationLocations.Add(destinationLocation);
                }

                // A previous destination that isn't in the new list turns into null here and then
                // falls back to the first destination; an empty list leaves it null.
                if (selectedDestinationLocationId.HasValue)
                {
                    DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedDestinationLocationId);
                }

                if (DocumentModel.DestinationLocation == null && DestinationLocations.Count() > 0)
                {
                    DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
                }
            });
        }

        /// <summary>
        /// Throws when this type has no mapping marked IsInitial, or when that status is missing
        /// from DocumentStatuses, which happens if its mapping has CanBeSelected false.
        /// </summary>
        private DocumentStatus GetInitialDocumentStatus()
        {
            var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>  m.DocumentTypeId == _grDocumentType?.Id && m.IsInitial);
            return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
        }

        /// <summary>
        /// Builds a new document dated today for both Date and LayDate, in the screen's type, with
        /// the initial status and the terminal's series taken from the Series list. No origin is
        /// set, so the destinations stay as they were until an origin is chosen.
        /// </summary>
        private void PrepareNewDocument()
        {
            DocumentModel = new DocumentModel()
            {
                Date = DateTime.Today,
                LayDate = DateTime.Today,
                DocumentType = _grDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
            };
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            // The old document's pallets are cleared so PackLines numbering starts again from 1.
            HandlingUnits.Clear();
            IsClosed = false;
        }

        /// <summary>
        /// Turns the current document into an unsaved copy. The document and line Ids are cleared
        /// so the copy is stored as new, and the lines keep their products but lose their
        /// allocations, so CanChangeOriginLocation becomes true again.
        /// </summary>
        private void DuplicateDocument()
        {
            var newDocument = DocumentModel.GetEntity();
            newDocument.Id = null;
            // A null line list is treated as empty.
            foreach (var newDocumentLine in newDocument.DocumentLines ?? new List<DocumentLine>())
            {
                newDocumentLine.Id = null;
                newDocumentLine.DocumentLineAllocations = new List<DocumentLineAllocation>();
            }
            DocumentModel = new DocumentModel(newDocument);
            DocumentModel.Date = DateTime.Today;
            // The copied status is replaced by the initial one, so a copy of a closed document can
            // be edited.
            DocumentModel.DocumentStatus = GetInitialDocumentStatus();
            IsClosed = false;

            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        }

        /// <summary>
        /// Throws when the document isn't found or has no lines, and InitializeAsync or the calling
        /// command reports it. The status, series and origin are swapped for the instances with the
        /// same Id in DocumentStatuses, Series and OriginLocations, and a reference missing from
        /// those lists becomes null.
        /// </summary>
        private async Task LoadDocumentAsync(Guid documentId)
        {
            var entity = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentGRIncludes);
            if (entity == null)
            {
                throw new Exception("Documento não encontrado");
            }
            if (entity.DocumentLines == null)
            {
                throw new Exception("Documento sem linhas");
            }

            DocumentModel = new DocumentModel(entity);
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            DocumentModel.DocumentStatus = DocumentStatuses.FirstOrDefault(documentStatus => documentStatus.Id == DocumentModel.DocumentStatusId);
            DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);
            // Captured before the origin is set, because an origin change starts a destination
            // reload that can replace DocumentModel.DestinationLocation.
            var destinationLocationId = DocumentModel.DestinationLocationId;
            DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(l => l.Id == DocumentModel.OriginLocationId);
            // Destinations are reloaded for the new origin before the saved destination is
            // looked up.
            await RefreshDestinationLocations();
            DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(l => l.Id == destinationLocationId);

            // Pallet Ids come from each allocation's DestinationHandlingUnitId, skipping
            // allocations with none; when several allocations share a pallet, its Id appears once
            // for each of them.
            var handlingUnitIds = entity.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                .Where(dla => dla.DestinationHandlingUnitId != null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .ToList();
            var handlingUnits = await _handlingUnitService.GetByIdsAsync(handlingUnitIds);
            HandlingUnits.Clear();
            foreach (var handlingUnit in handlingUnits)
            {
                HandlingUnits.Add(handlingUnit);
            }

            // First throws when no mapping exists for this type and status pair; a final mapping
            // marks the document closed.
            var documentTypeDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == DocumentModel.DocumentTypeId && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = documentTypeDocumentStatusMapping.IsFinal;

        }

        /// <summary>
        /// Only origin changes matter: the production system is recomputed first, because
        /// destinations and product filters depend on the new origin. RefreshEggProductionSystem
        /// throws when the new origin's site has no production system.
        /// </summary>
        private void DocumentModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DocumentModel.OriginLocation))
            {
                RefreshEggProductionSystem();
                RefreshDestinationLocations();
            }
        }

        /// <summary>
        /// Acts only on a selected line that has an origin and an empty reference. It opens product
        /// search limited to the rawegg product type and the origin's production system, and loads
        /// the chosen product onto the line.
        /// </summary>
        [RelayCommand]
        private async Task ReferenceDoubleClick()
        {
            if (SelectedLine == null)
            {
                return;
            }
            if (DocumentModel.OriginLocation == null)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var productFilter = new ProductFilter()
                {
                    EggProductionSystemIds = _eggProductionSystem != null ? new List<Guid>(1) { _eggProductionSystem.Id!.Value } : null,
                    ProductTypeIds = new List<Guid>(1) { _raweggProductType!.Id!.Value }
                };
                var productSearchWindow = new ProductSearchWindow(productFilter, null, null)
                {
                    Owner = this.Window
                };
                var showDialogResult = productSearchWindow.ShowDialog();
                // ShowDialog returns false or null on cancel; a closed dialog with no Result is
                // treated the same way.
                if (showDialogResult == null || showDialogResult == false || productSearchWindow.Result == null)
                {
                    return;
                }
                await LoadProductAsync(SelectedLine, productSearchWindow.Result.Id!.Value);
            }
        }

        /// <summary>
        /// Returns false when there is no line, no origin, or when a typed reference matches no
        /// product or a product of another type or production system, and leaves the line unchanged
        /// in those cases. An empty reference opens the search and returns true even when it is
        /// cancelled.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (SelectedLine == null)
            {
                return false;
            }
            if (DocumentModel.OriginLocation == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var productFilter = new ProductFilter()
                {
                    EggProductionSystemIds = _eggProductionSystem != null ? new List<Guid>(1) { _eggProductionSystem.Id!.Value } : null,
                    ProductTypeIds = new List<Guid>(1) { _raweggProductType!.Id!.Value }
                };
                var productSearchWindow = new ProductSearchWindow(productFilter, null, null)
                {
                    Owner = this.Window
                };
                var showDialogResult = productSearchWindow.ShowDialog();
                if (showDialogResult == null || showDialogResult == false || productSearchWindow.Result == null)
                {
                    return true;
                }
                await LoadProductAsync(SelectedLine, productSearchWindow.Result.Id!.Value);
                return true;
            }
            // Blank references were handled above, so this matches only a reference equal to the
            // already loaded product's, and returns without reloading it.
            if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
            {
                return true;
            }

            // Used here only to check the product's type and system; LoadProductAsync fetches it
            // again with the full set of includes.
            var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference, new[] { nameof(Product.UOM) });
            if (product == null)
            {
                return false;
            }

             // Both sides are nullable Ids, so with no production system only products that have
             // none pass. For example, a product from system A under an origin whose site uses
             // system B is rejected.
             if (product.ProductTypeId != _raweggProductType?.Id ||
                product.EggProductionSystemId != _eggProductionSystem?.Id)
            {
                return false;
            }

            await LoadProductAsync(SelectedLine, product.Id!.Value);

            return true;
        }

        /// <summary>
        /// Fetches the product with its system, type, stock tracking type and UOM, and sets it on
        /// the line with the first UOM option. All existing allocations are replaced by one
        /// allocation from the origin for the line's current quantity. Requires LayDate, an origin
        /// and that origin's EggProducerSite; a missing LayDate throws InvalidOperationException.
        /// </summary>
        public async Task LoadProductAsync(DocumentLineModel documentLine, Guid productId)
        {
            var includes = new[] { 
                    nameof(Product.EggProductionSystem), 
                    nameof(Product.ProductType), 
                    nameof(Product.StockTrackingType), 
                    nameof(Product.UOM) 
                };
            var product = await _productService.FindByIdAsync(productId, includes);
            if (product == null)
            {
                throw new Exception("Produto não encontrado");
            }

            var productModel = new ProductModel(product);
            documentLine.Product = productModel;

            // FirstOrDefault leaves no unit selected when the line offers no options.
            documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault();

            documentLine.DocumentLineAllocations.Clear();
            // Quantity is copied now; when it is still 0, QuantityLostFocus fills it once the user
            // enters one.
            documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel()
            {
                OriginLocation = DocumentModel.OriginLocation,
                Product = productModel,
                Quantity = documentLine.Quantity,
                UOM = documentLine.UOM,

                Lot = LotUtil.CreateHatcheryLot(_hatcheryLotType!, DocumentModel.Series, productModel.GetEntity(), DocumentModel.LayDate!.Value, productModel.EggProductionSystem, DocumentModel.OriginLocation!.EggProducerSite!.Code),
            });

            // The line now has an allocation, so the origin becomes locked.
            OnPropertyChanged(nameof(CanChangeOriginLocation));
        }

        /// <summary>
        /// Fills the quantity of a line's single allocation while that allocation has none. A
        /// product picked at quantity 0 gives an allocation of 0, and typing 12 then sets it to 12.
        /// A later change to 15 leaves it at 12 because it is already positive. Lines with no
        /// allocation or with several are skipped.
        /// </summary>
        [RelayCommand]
        private void QuantityLostFocus()
        {
            if (_isRemovingLine)
            {
                return;
            }
            if (SelectedLine == null)
            {
                return;
            }
            if (SelectedLine.Quantity == 0m || SelectedLine.DocumentLineAllocations.Count != 1)
            {
                return;
            }
            var documentLineAllocation = SelectedLine.DocumentLineAllocations[0];

            if (documentLineAllocation.Quantity > 0m)
            {
                return;
            }

            documentLineAllocation.Quantity = SelectedLine.Quantity;
        }

        /// <summary>
        /// The dialog edits a clone of the line entity and a separate list of handling units, so a
        /// cancel leaves the line and HandlingUnits unchanged. On confirm, units added to that list
        /// are merged in and the line is replaced at the same position.
        /// </summary>
        [RelayCommand]
        public void LineDetails(DocumentLineModel? selectedLineModel)
        {
            if (selectedLineModel == null)
            {
                return;
            }
            var selectedLine = selectedLineModel.GetEntity().GetClone();
            var handlingUnits = this.HandlingUnits.ToList();

            var dialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, selectedLine, handlingUnits)
            {
                Owner = Window
            };
            var showDialogResult = dialog.ShowDialog();
            if (showDialogResult == null || showDialogResult == false || dialog.Result == null)
            {
                return;
            }

            // IndexOf gives -1 when the model is no longer in the lines, and then nothing is
            // applied, including the handling units.
            var index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
            if (index < 0)
            {
                return;
            }

            foreach (var handlingUnit in handlingUnits)
            {
                // Contains skips units that are already listed, so only units new to this screen
                // are appended.
                if (!HandlingUnits.Contains(handlingUnit))
                {
                    HandlingUnits.Add(handlingUnit);
                }
            }

            var newDocumentLineModel = new DocumentLineModel(dialog.Result);
            DocumentModel.DocumentLines.RemoveAt(index);
            DocumentModel.DocumentLines.Insert(index, newDocumentLineModel);
        }

        /// <summary>
        /// Adds a line at the end and always returns true.
        /// </summary>
        public async Task<bool> OnEndOfLine()
        {
            await AddLine();
            return true;
        }

        /// <summary>
        /// Appends an empty line and selects it; lines that still have no product when saving are
        /// dropped by Save.
        /// </summary>
        [RelayCommand]
        public async Task AddLine()
        {
            var documentLineModel = new DocumentLineModel();
            DocumentModel.DocumentLines.Add(documentLineModel);
            SelectedLine = documentLineModel;

            // Awaiting a completed task only keeps the method asynchronous for the command.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Puts every allocation that has no destination unit onto one new pallet, or shows an
        /// error when none are left.
        /// </summary>
        [RelayCommand]
        public void PackLines()
        {
            var documentLineAllocations = DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations).Where(dla => dla.DestinationHandlingUnit == null).ToList();
            if (documentLineAllocations.Count() == 0)
            {
                _messageDialogService.ShowError("Não existem produtos para paletizar", "Erro Validação");
                return;
            }

            // The counter is one above the highest Counter among unsaved pallets, or 1 when there
            // are none, and stored pallets are ignored. For example, unsaved counters 1 and 2 give
            // 3 and the identifier "PAL0003"; D4 pads to four digits, so 10000 prints in full.
            var counter = HandlingUnits.Where(hu => hu.Id == null).Max(hu => (int?)hu.Counter).GetValueOrDefault() + 1;
            var pallet = new HandlingUnit()
            {
                HandlingUnitTypeId = _palletHandlingUnitType!.Id,
                Counter = counter,
                HandlingUnitIdentifier = "PAL" + counter.ToString("D4"),
            };

            HandlingUnits.Add(pallet);
            foreach (var documentLineAllocation in documentLineAllocations)
            {
                documentLineAllocation.DestinationHandlingUnit = pallet;
            }
        }

        /// <summary>
        /// Same condition PackLines checks: at least one allocation without a destination unit.
        /// </summary>
        public bool CanPackLines()
        {
            return DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations).Where(dla => dla.DestinationHandlingUnit == null).Any();
        }

        /// <summary>
        /// After a removal the line now at the same index is selected, or the last line when the
        /// removed one was last. Removing C from A, B, C clamps index 2 to 1 and selects B. When
        /// the list becomes empty, SelectedLine isn't changed.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanRemoveLine))]
        public void RemoveLine()
        {
            if (SelectedLine == null)
            {
                return;
            }

            _isRemovingLine = true;
            try
            {
                var index = DocumentModel.DocumentLines.IndexOf(SelectedLine);
                DocumentModel.DocumentLines.Remove(SelectedLine);
                if (index > DocumentModel.DocumentLines.Count - 1)
                {
                    index = DocumentModel.DocumentLines.Count - 1;
                }
                if (index >= 0)
                {
                    SelectedLine = DocumentModel.DocumentLines[index];
                }
                // Removing the last line that had allocations unlocks the origin.
                OnPropertyChanged(nameof(CanChangeOriginLocation));
            }
            finally
            {
                _isRemovingLine = false;
            }
        }

        /// <summary>
        /// Checked again whenever SelectedLine changes.
        /// </summary>
        private bool CanRemoveLine()
        {
            return SelectedLine != null;
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        /// <summary>
        /// Shows the validator's reason as an error and returns false when the document fails
        /// validation.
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
        /// Header origin and destination are copied onto every allocation before saving, since the
        /// form edits them only on the document. After storing, the document is reloaded by the
        /// returned Id so Ids, barcode and closed state come from the store.
        /// </summary>
        [RelayCommand]
        public async Task Save()
        {
            foreach(var line in this.DocumentModel.DocumentLines)
            {
                foreach(var allocation in line.DocumentLineAllocations)
                {
                    allocation.OriginLocation = DocumentModel.OriginLocation;
                    allocation.DestinationLocation = DocumentModel.DestinationLocation;
                }
            }

            var document = DocumentModel.GetEntity();
            // Lines without a product, such as the trailing empty line added by AddLine, are left
            // out of the stored entity only; the on-screen model still keeps them.
            document.DocumentLines = document.DocumentLines.Where(dl => dl.Product != null).ToList();

            if (!Validate(document))
            {
                return;
            }

            // Chosen before saving, because a new document's Id is null until it is stored.
            var message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var documentId = await _documentService.SaveDocumentAsync(document);
                await LoadDocumentAsync(documentId);
                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                var sb = new StringBuilder();
                // Collects the message of the exception and of each inner exception, one per line,
                // so causes nested inside wrappers are also shown.
                for (var e = ex; e != null; e = e.InnerException)
                {
                    sb.AppendLine(e.Message);
                }

                _messageDialogService.ShowError("Erro: " + sb,"Erro");
            }
        }

        [RelayCommand]
        private void New()
        {
            // Replaces the current document with a new one.
            PrepareNewDocument();
        }

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            // Runs only for a stored document.
            DuplicateDocument();
        }

        /// <summary>
        /// After confirmation, the stored document is set to the status with code "canceled",
        /// reloaded, and then replaced by a new document. If either call throws, the error is shown
        /// and the current document stays on screen.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            if (!DocumentModel.Id.HasValue)
            {
                return;
            }

            if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning) != MessageDialogResult.Yes)
            {
                return;
            }

            try
            {
                await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");

                await LoadDocumentAsync(DocumentModel.Id.Value);

                PrepareNewDocument();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Cancelar Documento", $"Erro ao cancelar documento: {ex.Message}", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
        }

        [RelayCommand]
        private async Task First()
        {
            // Navigation stays within the current series of the screen's document type (GR or DF),
            // and staying on the same document skips the reload.
            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }
            // The series must have an Id, or .Value throws.
            var document = await _documentService.GetFirstAsync(_grDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Needs a stored document as the anchor, so an unsaved document doesn't move; a null
        /// result or the same document leaves the screen as it is.
        /// </summary>
        [RelayCommand]
        private async Task Next()
        {
            if (DocumentModel.Id == null)
            {
                return;
            }
            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }
            // The type, series and current Id bound the step, so it never leaves the current
            // series.
            var document = await _documentService.GetNextAsync(_grDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Mirrors Next but steps backwards from the current stored document.
        /// </summary>
        [RelayCommand]
        private async Task Previous()
        {
            if (DocumentModel.Id == null)
            {
                return;
            }
            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }
            var document = await _documentService.GetPreviousAsync(_grDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Like First, this works from an unsaved document too, since it needs only the type and
        /// the series.
        /// </summary>
        [RelayCommand]
        private async Task Last()
        {
            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }
            var document = await _documentService.GetLastAsync(_grDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// True while a stored document is shown (it has an Id), false for a new one.
        /// </summary>
        public bool IsEditMode => DocumentModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => DocumentModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be deleted.
        /// </summary>
        protected bool CanDelete() => DocumentModel.Id != null;
    }
}
