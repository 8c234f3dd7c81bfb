/*
 * Backs a WPF window for creating or editing a document whose type has code "OP": a product with
 * its BOM and packaging, component and packaging lines, by-product lines, origin and destination
 * locations, series and status. The constructor resolves every service and starts initialization
 * without awaiting it; lookup lists load in a fixed order, and then either a new document is built
 * or an existing one is loaded. After that, the DocumentModel's PropertyChanged drives BOM and
 * packaging selection and the destination list. Saving rebuilds the entity from the grids,
 * validates it, persists it and reloads it, while RequestClose asks the view to close.
 */
using Backoffice.UI.Views;
using CloneExtensions;
using Microsoft.Extensions.Logging;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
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
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using ValidationResult = Shared.Common.ValidationResult;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentOPDetailVM :
        CommunityToolkit.Mvvm.ComponentModel.ObservableValidator
    {
        //
        // Services
        //
        private readonly IEntityEventStore _entityEventStore;
        private readonly SessionManager _sessionManager;
        private readonly IBOMService _bomService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEggGraderService _eggGraderService;
        private readonly ILocationService _locationService;
        private readonly ILogger<DocumentOPDetailVM> _logger;
        private readonly ILotTypeService _lotTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        // 
        // Window
        // 
        public Window Window { get; set; }
        // 
        // Validators
        // 
        private readonly DocumentValidator _documentValidator = new();
        // 
        // Data properties
        // 
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
        /// <summary>
        /// Looked up by code in RefreshData and needed before RefreshDocumentStatuses,
        /// GetInitialDocumentStatus and the status-mapping lookups, which all filter on its Id.
        /// </summary>
        private DocumentType _opDocumentType;
        /// <summary>
        /// Set by RefreshTerminal from the session's terminal; _terminalSeries supplies the default
        /// series for a new document.
        /// </summary>
        private Terminal _terminal;
        /// <summary>
        /// Holds the terminal's location, or that location's parent when it has one.
        /// </summary>
        private Location _terminalBuilding;
        private Series _terminalSeries;
        /// <summary>
        /// The lot type with code "finishedProduct" and the product type with code "rawegg";
        /// RefreshData fails if either code is missing.
        /// </summary>
        private LotType _productionLotType;
        private ProductType _rawEggProductType;
        // 
        // UI properties
        //
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial DocumentModel DocumentModel { get; set; } = new DocumentModel();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial ObservableCollection<DocumentStatus> DocumentStatuses { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial ObservableCollection<EggGrader> EggGraders { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial ObservableCollection<Location> OriginLocations { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial ObservableCollection<Location> DestinationLocations { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial decimal ProductionQuantity { get; set; } = 1;
        /// <summary>
        /// A plain List: RefreshUOMs clears and refills this same instance, whereas RefreshSeries
        /// assigns a new list to Series.
        /// </summary>
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial List<UOM> Uoms { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial List<Series> Series { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial ObservableCollection<DocumentLineModel> ComponentLines { get; set; } = new();
        /// <summary>
        /// The attribute makes RemoveComponentLineCommand re-check CanRemoveComponentLine each time
        /// the selection changes, so the remove button follows the selected line's type.
        /// </summary>
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        [CommunityToolkit.Mvvm.ComponentModel.NotifyCanExecuteChangedFor(nameof(RemoveComponentLineCommand))]
        public partial DocumentLineModel? SelectedComponentLine { get; set; }
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial ObservableCollection<DocumentLineModel> ByproductLines { get; set; } = new();
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial DocumentLineModel? SelectedByproductLine { get; set; }
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        public partial DocumentLineModel? ProductLine { get; set; }
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        private bool isEditMode;
        /// <summary>
        /// True when the document's status maps to a final status for this document type; it is
        /// passed to the line detail dialog.
        /// </summary>
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        private bool isClosed;

        /// <summary>
        /// Raised on Cancel and when initialization fails; the view is expected to close the window
        /// in response.
        /// </summary>
        public event Action RequestClose;

        /// <summary>
        /// A null documentId starts a new document, and a value loads that document.
        /// </summary>
        public DocumentOPDetailVM(Guid? documentId = null)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _bomService = ServiceLocator.GetRequiredService<IBOMService>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<DocumentOPDetailVM>>();
            _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            // The task is discarded, so the constructor returns before any data is loaded;
            // InitializeAsync catches its own exceptions because nothing awaits it.
            _ = InitializeAsync(documentId);
        }

        private async Task InitializeAsync(Guid? documentId)
        {
            try
            {
                await RefreshData();
                if (!documentId.HasValue)
                {
                    // RefreshData must finish first: the initial status, the terminal series and
                    // the destination list used here all come from it.
                    PrepareNewDocument();
                    return;
                }

                await LoadDocumentAsync(documentId.Value);
            }
            catch (Exception ex)
            {
                // Any failure while loading, such as a missing lookup code, an unknown id or a
                // document without lines, is logged, shown to the user, and then the window is
                // asked to close.
                _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
                _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }
        // 
        // Methods
        // 
        protected async Task RefreshData()
        {
            // First throws when no document type has code "OP", which ends initialization through
            // the catch in InitializeAsync.
            var types = await _documentTypeService.GetAllAsync();
            _opDocumentType = types.First(t => t.Code == "OP");

            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            var productTypes = await _productTypeService.GetAllAsync();
            _rawEggProductType = productTypes.First(pt => pt.Code == "rawegg");

            var lotTypes = await _lotTypeService.GetAllAsync();
            _productionLotType = lotTypes.First(lt => lt.Code == "finishedProduct");

            // Order matters here. Statuses need _opDocumentType, loaded above. The four
            // independent lists then load together. Destinations come last because they depend on
            // the origin chosen by RefreshOriginLocations, and the DocumentModel handler that
            // would refresh them on an origin change is not attached yet during initialization.
            await RefreshDocumentStatuses();
            await RefreshTerminal();
            await Task.WhenAll(
                RefreshEggGraders(),
                RefreshSeries(),
                RefreshUOMs(),
                RefreshOriginLocations()
                );
            await RefreshDestinationLocations();
        }


        protected async Task RefreshEggGraders()
        {
            // The fetch and the changes to the bound collection run inside the UI-thread helper,
            // the same pattern every refresh method below follows.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggGraders = await _eggGraderService.GetAllAsync();
                EggGraders.Clear();
                foreach (var eggGrader in eggGraders)
                {
                    EggGraders.Add(eggGrader);
                }
            });
        }

        protected async Task RefreshDocumentStatuses()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var includes = new string[] { nameof(DocumentTypeDocumentStatusMapping.DocumentStatus) };
                // Only mappings for the OP type that have a loaded status and CanBeSelected are
                // kept, in SortOrder order. A document whose status is not selectable gets that
                // status added later in LoadDocumentAsync.
                var documentStatuses = (await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_opDocumentType.Id!.Value, includes))
                                        .OrderBy(dsm => dsm.SortOrder)
                                        .Where(dsm => dsm.DocumentStatus != null && dsm.CanBeSelected)
                                        .Select(dsm => dsm.DocumentStatus!).ToList();
                DocumentStatuses.Clear();
                foreach (var status in documentStatuses)
                {
                    DocumentStatuses.Add(status);
                }
            });
        }

        protected async Task RefreshTerminal()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The session must have a terminal, and the terminal must have a series and a
                // location; otherwise the null-forgiving .Value throws.
                _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);

                _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

                _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);

                // Only one level is climbed: if location L has parent P, P is kept, even if P
                // itself has a parent.
                if (_terminalBuilding.ParentId.HasValue)
                {
                    _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
                }
            });
        }

        protected async Task RefreshSeries()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var allSeries = await _seriesService.GetAllAsync();
                // The selected series is remembered by Id, because the objects in the list are
                // replaced by the ones just fetched.
                var selectedSeriesId = DocumentModel.Series?.Id;

                DocumentModel.Series = null;
                Series.Clear();
                foreach (var series in allSeries)
                {
                    Series.Add(series);
                }
                // Assigning a new List raises the property change that a plain List cannot raise
                // when filled in place, so the bound view sees the new items.
                Series = new List<Series>(Series);

                if (selectedSeriesId != null)
                {
                    // The selection is re-bound to the matching new instance; if that Id is no
                    // longer returned, the series stays null.
                    DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
                }
            });
        }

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

        protected async Task RefreshOriginLocations()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Origins are locations with stock that can supply production components.
                var locations = await _locationService.GetAllAsync(null, new LocationFilter { HasStock = true, CanSupplyProductionComponents = true });
                Guid? selectedPavilionId = null;
                if (DocumentModel.OriginLocation != null)
                {
                    selectedPavilionId = DocumentModel.OriginLocation.Id;
                }

                OriginLocations.Clear();
                foreach (var pavilion in locations)
                {
                    OriginLocations.Add(pavilion);
                }
                // The old selection is dropped and then restored by Id; if the Id is absent, the
                // first origin is picked, and with no origins the value stays null. Once the
                // DocumentModel handler is attached, each assignment here also triggers a
                // destination refresh.
                DocumentModel.OriginLocation = null;
                if (selectedPavilionId != null)
                {
                    DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);
                }

                if (DocumentModel.OriginLocation == null && OriginLocations.Count() > 0)
                {
                    DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
                }
            });
        }

        protected async Task RefreshDestinationLocations()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                DestinationLocations.Clear();
                // Without an origin, the destination list stays empty and the selected destination
                // is left as it was.
                if (DocumentModel.OriginLocation == null)
                {
                    return;
                }

                // Destinations are searched under the origin's parent, or under the origin itself
                // when it has no parent. For example, an origin A with parent B lists locations
                // under B; an origin C with no parent lists locations under C.
                var parent = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id;

                // Only locations with stock that can store finished products are kept, and the
                // origin is excluded so it cannot also be the destination.
                var allWarehouses = (await _locationService.GetAllAsync(null, new LocationFilter { HasStock = true, ParentId = parent!.Value, CanStoreFinishedProducts = true })).Where(l => l.Id != DocumentModel.OriginLocation.Id).ToList();

                Guid? selectedWarehouseId = null;
                if (DocumentModel.DestinationLocation != null)
                {
                    selectedWarehouseId = DocumentModel.DestinationLocation.Id;
                }

                // Same restore-or-first rule as origins: keep the previous destination if its Id
                // is still listed, otherwise take the first, or null if the list is empty.
                DocumentModel.DestinationLocation = null;
                DestinationLocations.Clear();
                foreach (var warehouse in allWarehouses)
                {
                    DestinationLocations.Add(warehouse);
                }
                if (selectedWarehouseId != null)
                {
                    DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedWarehouseId);
                }
                if (DocumentModel.DestinationLocation == null && DestinationLocations.Count() > 0)
                {
                    DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
                }
            });
        }

        private DocumentStatus GetInitialDocumentStatus()
        {
            // Uses the mapping flagged IsInitial for the OP type. First throws if there is no such
            // mapping, or if its status was filtered out of DocumentStatuses for not being
            // selectable.
            var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _opDocumentType?.Id && m.IsInitial);
            return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
        }

        private void PrepareNewDocument()
        {
            // Replaces the whole model, so any earlier values are discarded. The series is taken
            // by Id from the Series list so the bound selection matches by instance, and the
            // destination is the first entry currently in DestinationLocations.
            DocumentModel = new DocumentModel()
            {
                Date = DateTime.Today,
                DocumentType = _opDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
                ProductionDate = DateTime.Now,
                DestinationLocation = DestinationLocations.FirstOrDefault(),
            };
            IsClosed = false;
            // The handler is attached only after the model is fully built, so the initial
            // assignments above do not trigger BOM selection or a destination refresh.
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        }
        public async Task LoadDocumentAsync(Guid documentId)
        {
            // DocumentUtil.DocumentOPIncludes names the related data loaded with the document; a
            // missing document or a null line list aborts the load with an exception.
            var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentOPIncludes) ?? throw new Exception("Documento não encontrado");
            if (document.DocumentLines == null)
            {
                throw new Exception("Documento sem linhas");
            }
            DocumentModel = new DocumentModel(document);
            // Series and status are swapped for the instances held in the bound lists so the combo
            // boxes show them selected.
            DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);
            if (DocumentModel.DocumentStatus != null)
            {
                var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
                if (documentStatus == null)
                {
                    // A status not offered as selectable is added to the list so the current value
                    // can still be displayed.
                    DocumentStatuses.Add(DocumentModel.DocumentStatus);
                }
                else
                {
                    DocumentModel.DocumentStatus = documentStatus;
                }
            }
            // Component lines come first and packaging lines after them, both in ComponentLines.
            // By-products have their own grid, and only the first finished-product line becomes
            // ProductLine.
            var componentDocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Component);
            var packagingDocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Packaging);
            var byproductDocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.ByProduct);
            var finishedProductDocumentLine = document.DocumentLines.FirstOrDefault(dl => dl.DocumentLineType == DocumentLineType.FinishedProduct);

            ComponentLines.Clear();
            foreach (var documentLine in componentDocumentLines)
            {
                ComponentLines.Add(new DocumentLineModel(documentLine));
            }
            foreach (var documentLine in packagingDocumentLines)
            {
                ComponentLines.Add(new DocumentLineModel(documentLine));
            }
            ByproductLines.Clear();
            foreach (var documentLine in byproductDocumentLines)
            {
                ByproductLines.Add(new DocumentLineModel(documentLine));
            }
            ProductLine = finishedProductDocumentLine == null ? null : new DocumentLineModel(finishedProductDocumentLine);
            // First throws if the document's status has no mapping for the OP type; IsFinal on
            // that mapping decides whether the document is closed.
            var documentTypeDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _opDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = documentTypeDocumentStatusMapping.IsFinal;
            // Refreshed explicitly because the loaded origin was assigned before the handler is
            // attached below.
            await RefreshDestinationLocations();
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        }

        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A new product brings its first BOM and first packaging, or null for either when
                // the product is cleared or has none.
                case nameof(DocumentModel.Product):
                    {
                        DocumentModel.BOM = DocumentModel.Product?.BOMs?.FirstOrDefault();
                        DocumentModel.ProductPackaging = DocumentModel.Product?.ProductPackagings?.FirstOrDefault();
                        break;
                    }
                case nameof(DocumentModel.OriginLocation):
                    {
                        // Started without awaiting. The refresh keeps the current destination only
                        // if it is still valid under the new origin; otherwise the first
                        // destination is selected.
                        _ = RefreshDestinationLocations();
                        break;
                    }

            }
        }

        protected async Task<Product?> ShowProductSearchWindow(ProductFilter filter = null, string[]? includes = null)
        {
            // Shown modally over Window. Any result other than an explicit false is accepted,
            // provided a product was picked.
            var dialog = new ProductSearchWindow(filter)
            {
                Owner = Window
            };
            if (dialog.ShowDialog() != false && dialog.Result != null)
            {
                // Should not have included children, so we must reload
                return await _productService.FindByIdAsync(dialog.Result.Id!.Value, includes);
            }
            return null;
        }

        /// <summary>
        /// The result signals whether the reference now resolves to a product; false is returned
        /// when there is no selected line, the search is cancelled, or the typed reference matches
        /// nothing.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (SelectedComponentLine == null)
            {
                return false;
            }

            // An empty reference opens the product search instead of looking up a reference.
            if (string.IsNullOrWhiteSpace(SelectedComponentLine.ProductReference))
            {
                var product = await ShowProductSearchWindow();
                if (product == null)
                {
                    return false;
                }
                await LoadProduct(SelectedComponentLine, product.Id!.Value);
                return true;
            }


            // A reference that still equals the loaded product's reference needs no reload; an
            // empty reference against a line with no product was already handled above.
            if (SelectedComponentLine.ProductReference == (SelectedComponentLine.Product?.Reference ?? ""))
            {
                return true;
            }

            // The found product is loaded into the line. The result tells whether the
            // reference exists.
            var selectedProduct = await _productService.FindByReferenceAsync(SelectedComponentLine.ProductReference, ["UOM"]);
            if (selectedProduct == null)
            {
                    return false;
            }
            await LoadProduct(SelectedComponentLine, selectedProduct.Id!.Value);
            return true;
        }

        /// <summary>
        /// Only an empty reference is acted on here, by opening the search. A typed by-product
        /// reference is accepted as true without any lookup.
        /// </summary>
        public async Task<bool> OnByproductReferenceLostFocus()
        {
            if (SelectedByproductLine == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SelectedByproductLine.ProductReference))
            {
                var product = await ShowProductSearchWindow();
                if (product == null)
                {
                    return false;
                }
                await LoadProduct(SelectedByproductLine, product.Id!.Value);
                return true;
            }

            return true;
        }

        /// <summary>
        /// The product is re-read with its production system, UOM, type and stock tracking loaded,
        /// whatever the caller passed in.
        /// </summary>
        public async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
        {
            string[] includes = ["EggProductionSystem", "UOM", "ProductType", "StockTrackingType"];
            var product = await _productService.FindByIdAsync(productId, includes) ?? throw new Exception("Producto não encontrado");

            var productModel = new ProductModel(product);
            documentLine.Product = productModel;
            // Any earlier allocations are discarded and replaced by a single allocation for the
            // whole line, using the line's current quantity and UOM; a line of 12 units yields one
            // allocation of 12 units.
            documentLine.DocumentLineAllocations.Clear();
            documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel()
            {
                Product = productModel,
                Quantity = documentLine.Quantity,
                UOM = documentLine.UOM,
            });
        }

        /// <summary>
        /// Reaching the end of a line inserts a new component line after the selected one and
        /// selects it.
        /// </summary>
        public async Task<bool> OnEndOfLine()
        {
            await AddComponentLine();
            return true;
        }
        // 
        // Methods
        // 
        protected bool Validate(Document document)
        {
            // On failure the validator's reason is shown and false is returned, so the caller
            // stops before saving.
            var result = _documentValidator.Validate(document);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason!, "Erro Validação");
                return false;
            }
            return true;
        }
        // 
        // Commands
        //
        [CommunityToolkit.Mvvm.Input.RelayCommand]
        protected void ProductClear()
        {

            // With the model's handler attached, clearing the product also clears its BOM and
            // packaging.
            DocumentModel.Product = null;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        protected async Task ProductSearch()
        {
            // Only products that have a BOM are offered; assigning the result lets the
            // PropertyChanged handler pick its first BOM and packaging.
            var productFilter = new ProductFilter { HasBOM = true };
            var product = await ShowProductSearchWindow(productFilter, ProductUtil.MinimalIncludes); // Não PODEM SER incluídas todas. O documento não é calculado corretamente!
            if (product == null)
            {
                return;
            }
            DocumentModel.Product = product;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public void LineDetails(DocumentLineModel selectedLineModel)
        {
            if (selectedLineModel == null)
            {
                return;
            }

            // The dialog edits a clone, so cancelling leaves the grid line untouched.
            var selectedEntity = selectedLineModel.GetEntity();
            var clonedEntity = selectedEntity.GetClone();

            HandlingUnit[] handlingUnits = [];
            var dialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, clonedEntity, handlingUnits.ToList())
            {
                Owner = Window
            };

            if (!dialog.ShowDialog().GetValueOrDefault() || dialog.Result == null)
            {
                return;
            }
            // Only ComponentLines is searched; when the line is not found there, the method
            // returns without replacing anything.
            var index = ComponentLines.IndexOf(selectedLineModel);

            if (index < 0)
            {
                return;
            }
            // The edited result replaces the old model at the same position, with its quantity
            // recalculated from the returned entity.
            ComponentLines.RemoveAt(index);
            var newLine = new DocumentLineModel(dialog.Result);
            newLine.RecalculateQuantity();
            ComponentLines.Insert(index, newLine);
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task AddComponentLine()
        {
            var line = new DocumentLineModel();
            if (SelectedComponentLine == null)
            {
                ComponentLines.Add(line);
            }
            else
            {
                // The new line goes right after the selection: with the selection at index 2, it
                // is inserted at index 3. With no selection it is appended.
                var index = ComponentLines.IndexOf(SelectedComponentLine) + 1;
                ComponentLines.Insert(index, line);
            }
            SelectedComponentLine = line;
            await Task.CompletedTask;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand(CanExecute = nameof(CanRemoveComponentLine))]
        public async Task RemoveComponentLine()
        {
            if (SelectedComponentLine == null)
            {
                return;
            }

            // The index is taken before removal so the selection can stay near the same spot. With
            // 5 lines and index 4 removed, 4 remain and the selection moves to min(4, 3) = 3.
            var index = ComponentLines.IndexOf(SelectedComponentLine);
            ComponentLines.Remove(SelectedComponentLine);
            if (ComponentLines.Count == 0)
            {
                // When the grid becomes empty, the selection is left as it was.
                return;
            }
            var newIndex = int.Min(index, ComponentLines.Count - 1);
            SelectedComponentLine = ComponentLines[newIndex];
            await Task.CompletedTask;
        }

        /// <summary>
        /// Removal is allowed only for a selected line whose type is not Component.
        /// </summary>
        private bool CanRemoveComponentLine()
        {
            if (SelectedComponentLine == null)
            {
                return false;
            }
            if (SelectedComponentLine.DocumentLineType == DocumentLineType.Component)
            {
                return false;
            }

            return true;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task GridDoubleClick()
        {
            await Task.CompletedTask;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke();
            await Task.CompletedTask;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task AddByproductLine()
        {
            // By-product lines are typed at creation and appended at the end without being
            // selected.
            var line = new DocumentLineModel()
            {
                DocumentLineType = DocumentLineType.ByProduct
            };

            ByproductLines.Add(line);
            await Task.CompletedTask;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task RemoveByproductLine()
        {
            if (SelectedByproductLine == null)
            {
                return;
            }

            // Same reselection rule as component lines, but this command has no CanExecute check.
            var index = ByproductLines.IndexOf(SelectedByproductLine);
            ByproductLines.Remove(SelectedByproductLine);
            if (ByproductLines.Count == 0)
            {
                return;
            }
            var newIndex = int.Min(index, ByproductLines.Count - 1);
            SelectedByproductLine = ByproductLines[newIndex];
            await Task.CompletedTask;
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task Save(DocumentStatus newDocumentStatus = null)
        {
            // Set the document destination location on every document line allocation
            foreach (var documentLine in ComponentLines.Concat(ByproductLines))
            {
                foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
                {
                    documentLineAllocation.DestinationLocation = DocumentModel.DestinationLocation;
                }
            }
            // Set before building the entity, so every allocation goes out with the current
            // destination.
            var entity = DocumentModel.GetEntity();
            // The lines saved are rebuilt from the component and by-product grids.
            entity.DocumentLines = ComponentLines.Select(l => l.GetEntity()).Concat(ByproductLines.Select(l => l.GetEntity())).ToList();
            // Lines without a product, such as blank rows added by AddComponentLine, are dropped;
            // header and comment lines are kept even without one.
            entity.DocumentLines = entity.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Header || dl.DocumentLineType == DocumentLineType.Comment || dl.Product != null).ToList();

            // A status passed in, as SaveAndFinish does, overrides the one chosen on screen, and
            // validation runs with that new status.
            if (newDocumentStatus != null)
            {
                entity.DocumentStatus = newDocumentStatus;
                entity.DocumentStatusId = newDocumentStatus.Id;
            }
            if (!Validate(entity))
            {
                return;
            }

            // The message is chosen before saving, because a new entity has no Id until the
            // service assigns one.
            string message = entity.Id == null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var newId = await _documentService.SaveDocumentAsync(entity);
                // Reloading from the returned Id refreshes the model, lines, closed flag and
                // destinations with what was stored.
                await LoadDocumentAsync(newId);
                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {

                // Messages along the inner-exception chain are joined one per line; an outer "A"
                // wrapping an inner "B" is shown as "Erro: A", then "B".
                var builder = new StringBuilder();
                while (ex != null)
                {
                    builder.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + builder, "Erro");
            }
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task SaveAndFinish()
        {
            // First throws if no selectable status has code "finished", and that exception is not
            // caught in this method.
            var newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
            await Save(newDocumentStatus);
        }
    }
}
