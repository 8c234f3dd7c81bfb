/*
 * Drives a terminal screen that records eggs entering stock: the user picks an employee, a source
 * pavilion, a destination warehouse, a product, a pack spec and a quantity, and Save turns them
 * into one closed document with pallet labels printed. InitializeAsync loads lookup lists and the
 * terminal, then fills the pick lists, and each selection change cascades: pavilion reloads
 * products and warehouses, product picks a pack spec, and warehouse, pack spec or quantity reload
 * packaging material stock when that feature is on. Handlers registered on the entity event store
 * rerun the same refresh methods when other parts of the program change terminals, locations,
 * employees, products, pack specs, units or documents. Selections chosen from the packaging stock
 * dialog are remembered in a per-terminal screen state and written back only after a document is
 * saved.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.ViewModels;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Windows.Data;

namespace Shared.Client.Wpf.ViewModels;

public partial class StockEntryViewModel : ViewModelBase
{
    /// <summary>
    /// Shared validator that checks the fully built document entity in ValidateDocument just before
    /// it is saved.
    /// </summary>
    private readonly Common.Validators.DocumentValidator _documentValidator = new();
    private readonly IEntityEventStore _entityEventStore;
    private readonly IDocumentSynchronizer _documentSynchronizer;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly SessionManager _sessionManager;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentService _documentService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IEmployeeService _employeeService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ILogger<StockEntryViewModel> _logger;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IPackagingMaterialService _packagingMaterialService;
    private readonly IProductService _productService;
    private readonly IProductHandlingUnitTypeMappingService _productHandlingUnitTypeMappingService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUOMService _uomService;
    private readonly IUserService _userService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly ITerminalScreenService _terminalScreenService;
    private readonly ITerminalStateService _terminalStateService;

    /// <summary>
    /// Lookup lists and single entries below start empty or as null! and are filled by
    /// InitializeAsync and RefreshTerminal, so any method that reads them assumes initialization
    /// has already succeeded.
    /// </summary>
    private List<EggProductionSystem> _eggProductionSystems = [];
    private List<HandlingUnitType> _handlingUnitTypes = [];
    private List<LotType> _lotTypes = [];
    private List<ProductType> _productTypes = [];
    private List<DocumentStatus> _documentStatuses = [];
    /// <summary>
    /// Status given to every saved document, found by code during initialization; the document is
    /// created already in this status.
    /// </summary>
    private DocumentStatus _closedDocumentStatus = null!;
    private DocumentType _grDocumentType = null!;
    private HandlingUnitType _palletHandlingUnitType = null!;
    /// <summary>
    /// Building that the terminal's location belongs to (the location's parent when it has one),
    /// used as the parent filter for both pavilion and warehouse queries.
    /// </summary>
    private Location _terminalBuilding = null!;
    private LotType _hatcheryLotType = null!;
    private ProductType _rawEggType = null!;
    private Series _terminalSeries = null!;
    private TerminalModel _terminal = null!;
    private TerminalState _terminalState = null!;
    private User _user = null!;
    private List<UOM> _uoms = [];
    /// <summary>
    /// Remembered packaging stock-level choices for this terminal and screen, read from and written
    /// back to _terminalState.
    /// </summary>
    private EggEntryTerminalState _screenState = new();

    /// <summary>
    /// When true, packaging material stock is recalculated on each relevant change and Save must
    /// resolve a stock level for every packaging material.
    /// </summary>
    [ObservableProperty]
    private bool enablePackagingMaterials;

    [ObservableProperty]
    public partial ObservableCollection<Employee> Employees { get; set; } = [];

    [ObservableProperty]
    public partial Employee? SelectedEmployee { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial Location? SelectedPavilion { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial Location? SelectedWarehouse { get; set; }

    [ObservableProperty]
    public partial int SelectedTabIndex { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Location> Pavilions { get; set; } = [];

    /// <summary>
    /// Grouped view over Pavilions, built in the constructor so the list shows pavilions under
    /// their parent location name.
    /// </summary>
    [ObservableProperty]
    public partial CollectionViewSource PavilionsView { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Location> Warehouses { get; set; } = [];

    [ObservableProperty]
    public partial CollectionViewSource WarehousesView { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Product> Products { get; set; } = [];

    /// <summary>
    /// WPF hands back the same default view for the same collection, so the sort added in the
    /// constructor stays in effect for every read of this property.
    /// </summary>
    public ICollectionView ProductsView => CollectionViewSource.GetDefaultView(Products);

    /// <summary>
    /// Changing the product also changes every derived quantity and label shown beside it, so those
    /// properties are raised together with the save command's enabled state.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantityVisibility))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantityLabel))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantity))]
    [NotifyPropertyChangedFor(nameof(BaseUomQuantityLabel))]
    [NotifyPropertyChangedFor(nameof(BaseUomQuantity))]
    public partial Product? SelectedProduct { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyPropertyChangedFor(nameof(QuantityLabel))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantityVisibility))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantityLabel))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantity))]
    [NotifyPropertyChangedFor(nameof(BaseUomQuantityLabel))]
    [NotifyPropertyChangedFor(nameof(BaseUomQuantity))]
    public partial PackSpecProduct? SelectedPackSpecProduct { get; set; }

    /// <summary>
    /// Names the unit the user types quantities in: with a positive TotalQuantity each unit entered
    /// is a handling unit (a whole pallet, for instance), otherwise it is the pack spec's quantity
    /// unit itself.
    /// </summary>
    public string QuantityLabel => SelectedPackSpecProduct?.TotalQuantityUOM == null
        ? "Quantidade"
        : SelectedPackSpecProduct.TotalQuantity > decimal.Zero
            ? $"Quantidade ({SelectedPackSpecProduct.PackSpec.HandlingUnitType.Name}(s))"
            : $"Quantidade ({SelectedPackSpecProduct.TotalQuantityUOM.Name}(s))";

    /// <summary>
    /// Only shown when the product's own unit is not the reference unit, since otherwise it would
    /// repeat the base-unit total.
    /// </summary>
    public Visibility ProductUomQuantityVisibility => SelectedProduct == null
        ? Visibility.Hidden
        : SelectedProduct.UOM.IsReferenceUnit ? Visibility.Hidden : Visibility.Visible;

    public string ProductUomQuantityLabel => SelectedProduct == null
        ? string.Empty
        : $"Total {SelectedProduct.UOM.Name}(s): ";

    public decimal ProductUomQuantity => SelectedProduct == null
        ? decimal.Zero
        : SelectedPackSpecProduct == null
            ? decimal.Zero
            : GetProductUomQuantity();

    /// <summary>
    /// Label for the total in the reference unit of the product's unit category.
    /// </summary>
    public string BaseUomQuantityLabel
    {
        get
        {
            if (SelectedProduct == null)
                return string.Empty;

            var uom = SelectedProduct.UOM;
            // Needs _uoms to be loaded and to hold a reference unit in the same category, or First
            // throws.
            if (!uom.IsReferenceUnit)
                uom = _uoms.First(u => u.CategoryId == uom.CategoryId && u.IsReferenceUnit);

            return $"Total {uom.Name}(s): ";
        }
    }

    public decimal BaseUomQuantity => SelectedProduct == null
        ? decimal.Zero
        : SelectedPackSpecProduct == null
            ? decimal.Zero
            : GetBaseUomQuantity();

    /// <summary>
    /// Total in the product's own unit: the typed quantity times the pack spec's TotalQuantity when
    /// that is positive, passed to UOMConverter together with the product unit factor and the
    /// pack-spec unit factor, and a final argument of 2.
    /// </summary>
    private decimal GetProductUomQuantity()
    {
        var quantity = Quantity;
        if (SelectedPackSpecProduct!.TotalQuantity > decimal.Zero)
            quantity *= SelectedPackSpecProduct.TotalQuantity;

        return UOMConverter.Convert(quantity,
            SelectedProduct!.UOM.Factor,
            SelectedPackSpecProduct.TotalQuantityUOM!.Factor,
            2);
    }

    /// <summary>
    /// Same multiplied total as GetProductUomQuantity, but passed to UOMConverter with the
    /// pack-spec unit factor as both source and target; Save and the packaging refresh split this
    /// figure across document lines.
    /// </summary>
    private decimal GetSelectedUomQuantity()
    {
        var quantity = Quantity;
        if (SelectedPackSpecProduct!.TotalQuantity > decimal.Zero)
            quantity *= SelectedPackSpecProduct.TotalQuantity;

        return UOMConverter.Convert(quantity,
            SelectedPackSpecProduct.TotalQuantityUOM!.Factor,
            SelectedPackSpecProduct.TotalQuantityUOM.Factor);
    }

    /// <summary>
    /// Total in the reference unit: Quantity 2 with TotalQuantity 180 gives 360, and if the
    /// pack-spec unit is not the reference unit with Factor 12 the result becomes 4320.
    /// </summary>
    private decimal GetBaseUomQuantity()
    {
        var quantity = Quantity;
        if (SelectedPackSpecProduct!.TotalQuantity > decimal.Zero)
            quantity *= SelectedPackSpecProduct.TotalQuantity;

        if (!SelectedPackSpecProduct.TotalQuantityUOM!.IsReferenceUnit)
            quantity *= SelectedPackSpecProduct.TotalQuantityUOM.Factor;
        return quantity;
    }

    [ObservableProperty]
    public partial DateTime LayDate { get; set; } = DateTime.Today;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial int ExpirationDays { get; set; } = 28;

    /// <summary>
    /// Changing the quantity updates the derived totals and, through OnQuantityChanged, the
    /// packaging material requirements.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyPropertyChangedFor(nameof(ProductUomQuantity))]
    [NotifyPropertyChangedFor(nameof(BaseUomQuantity))]
    public partial decimal Quantity { get; set; } = decimal.One;

    [ObservableProperty]
    public partial ObservableCollection<PackagingMaterialStockModel> PackagingMaterialStocks { get; set; } = [];

    /// <summary>
    /// Services are taken from the service locator rather than from constructor parameters, so this
    /// view model can be created without arguments.
    /// </summary>
    public StockEntryViewModel() : base()
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _employeeService = ServiceLocator.GetRequiredService<IEmployeeService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<StockEntryViewModel>>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _packagingMaterialService = ServiceLocator.GetRequiredService<IPackagingMaterialService>();
        _productHandlingUnitTypeMappingService = ServiceLocator.GetRequiredService<IProductHandlingUnitTypeMappingService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _userService = ServiceLocator.GetRequiredService<IUserService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _terminalScreenService = ServiceLocator.GetRequiredService<ITerminalScreenService>();
        _terminalStateService = ServiceLocator.GetRequiredService<ITerminalStateService>();

        // Only a change to this terminal's own record reloads it; events arriving before
        // RefreshTerminal has run are ignored because _terminal is still null.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(async evt =>
        {
            if (_terminal == null) return;
            if (_terminal.Id != evt.EntityId) return;

            await RefreshTerminal();
        });
        // Any location change reloads both pick lists, since pavilions and warehouses are both
        // locations under the terminal building.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Location, Guid>>(evt =>
        {
            RefreshPavilions();
            RefreshWarehouses();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Employee, Guid>>(evt =>
        {
            RefreshEmployees();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Product, Guid>>(evt =>
        {
            RefreshProducts();
        });
        // Products are reloaded on pack spec changes as well, because pack specs come in as part
        // of each product's includes.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<PackSpec, Guid>>(evt =>
        {
            RefreshProducts();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<UOM, Guid>>(evt =>
        {
            RefreshUOMs();
        });
        // Saved documents change stock, so packaging availability is recalculated after both bulk
        // and single document changes, but only when the feature is on.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Document, Guid>>(evt =>
        {
            if (EnablePackagingMaterials)
                RefreshPackagingMaterialStocks();
        });
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            if (EnablePackagingMaterials)
                RefreshPackagingMaterialStocks();
        });

        // Pavilions and warehouses are grouped by their parent location's name; the grouping path
        // is read through reflection on each item.
        PavilionsView = new CollectionViewSource();
        PavilionsView.GroupDescriptions.Add(new PropertyGroupDescription("Parent.Name"));
        PavilionsView.Source = Pavilions;

        WarehousesView = new CollectionViewSource();
        WarehousesView.GroupDescriptions.Add(new PropertyGroupDescription("Parent.Name"));
        WarehousesView.Source = Warehouses;

        // Products are listed by egg grade code in ascending order.
        ProductsView.SortDescriptions.Add(new SortDescription("EggGrade.Code", ListSortDirection.Ascending));
    }

    /// <summary>
    /// Order matters: the terminal must load before RefreshData because RefreshPavilions and
    /// RefreshWarehouses read _terminalBuilding. Any missing lookup code or user makes First or the
    /// throw stop initialization, and the error is logged and shown instead of being raised.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            _user = await _userService.FindByIdAsync(_sessionManager.UserId!.Value)
                ?? throw new Exception("Utilizador não encontrado");

            _documentStatuses = await _documentStatusService.GetAllAsync();
            // Each First below throws if the expected code is absent from its list, which stops
            // initialization at that point.
            _closedDocumentStatus = _documentStatuses.First(ds => ds.Code == "finished");
            _eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            _handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
            _palletHandlingUnitType = _handlingUnitTypes.First(hu => hu.Code == HandlingUnitType.PalletCode);
            _lotTypes = await _lotTypeService.GetAllAsync();
            _hatcheryLotType = _lotTypes.First(lt => lt.Code == "rawegg");
            _productTypes = await _productTypeService.GetAllAsync();
            _rawEggType = _productTypes.First(p => p.Code == "rawegg");
            var documentTypes = await _documentTypeService.GetAllAsync();
            _grDocumentType = documentTypes.First(d => d.Code == "GR");

            await RefreshEmployees();
            await RefreshTerminal();
            await RefreshData();

            // Defaults the employee to the one linked to the logged-in user, otherwise to the
            // first in the list, or null if the list is empty.
            var employee = Employees.FirstOrDefault(e => e.UserId == _user.Id);
            if (employee != null)
                SelectedEmployee = employee;
            else
                SelectedEmployee = Employees.FirstOrDefault();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro - StockEntryViewModel.InitializeAsync");
            _messageDialogService.Show(ex.Message, "Erro - StockEntryViewModel.InitializeAsync");
        }
    }

    /// <summary>
    /// Runs on the UI thread and rebuilds terminal, series, building and screen state in that
    /// order, because each lookup uses an id taken from the one before.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value, Shared.Util.TerminalUtil.PdaIncludes);
            _terminal = new TerminalModel(terminal!);

            _terminalSeries = (await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value))!;

            _terminalBuilding = (await _locationService.FindByIdAsync(_terminal.LocationId!.Value))!;

            // The terminal may sit in a child location; stepping up one level gives the building
            // that pavilions and warehouses hang from.
            if (_terminalBuilding.ParentId.HasValue)
            {
                _terminalBuilding = (await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value))!;
            }

            var terminalScreens = await _terminalScreenService.GetAllAsync();
            var eggEntryterminalScreen = terminalScreens.First(ts => ts.Code == "eggEntry");
            var terminalStates = await _terminalStateService.GetAllAsync();

            // If no state has been stored yet for this terminal and screen, a new unsaved state is
            // created so Save can store remembered selections later.
            _terminalState = terminalStates.FirstOrDefault(ts => ts.TerminalId == _terminal.Id && ts.TerminalScreenId == eggEntryterminalScreen.Id)
                             ?? new TerminalState()
                             {
                                 TerminalId = _terminal.Id,
                                 TerminalScreenId = eggEntryterminalScreen.Id
                             };
            _screenState = _terminalState.GetState<EggEntryTerminalState>();
        });
    }

    /// <summary>
    /// The four refreshes start together and are awaited as a group, so their order of completion
    /// is not fixed.
    /// </summary>
    protected async Task RefreshData()
    {
        var tasks = new[]
        {
            RefreshEmployees(),
            RefreshUOMs(),
            RefreshPavilions(),
            RefreshWarehouses()
        };
        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// The list is refilled with fresh objects and the previous selection is found again by Id, so
    /// the selection points at an item actually in the list; a previous selection that no longer
    /// exists becomes null.
    /// </summary>
    protected async Task RefreshEmployees()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var employees = await _employeeService.GetAllAsync();

            Employees.Clear();
            var selectedEmployeeId = SelectedEmployee?.Id;

            foreach (var employee in employees)
            {
                Employees.Add(employee);
            }

            SelectedEmployee = selectedEmployeeId == null
                ? null
                : Employees.FirstOrDefault(u => u.Id == selectedEmployeeId);
        });
    }

    /// <summary>
    /// Loads egg-producing locations under the terminal building with their parent and producer
    /// site, then restores the previous pavilion by Id or falls back to the first one.
    /// </summary>
    protected async Task RefreshPavilions()
    {
        var locationFilter = new LocationFilter
        {
            ProducesEggs = true,
            ParentId = _terminalBuilding.Id!.Value
        };
        var locationIncludes = new string[] { "Parent", "EggProducerSite" };
        // The query runs before switching to the UI thread, and only the collection update happens
        // there.
        var pavilions = await _locationService.GetAllAsync(null, locationFilter, locationIncludes);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedPavilionId = SelectedPavilion?.Id;

            Pavilions.Clear();
            foreach (var pavilion in pavilions)
            {
                Pavilions.Add(pavilion);
            }

            SelectedPavilion = selectedPavilionId == null
                ? null
                : Pavilions.FirstOrDefault(p => p.Id == selectedPavilionId);

            if (selectedPavilionId != null)
            {
                SelectedPavilion = Pavilions.FirstOrDefault(p => p.Id == selectedPavilionId);
            }
            // With no earlier pavilion, or one that has vanished, the first pavilion is chosen;
            // each assignment triggers OnSelectedPavilionChanged and its follow-up refreshes.
            if (SelectedPavilion == null && Pavilions.Any())
            {
                SelectedPavilion = Pavilions.FirstOrDefault();
            }
        });
    }

    /// <summary>
    /// Warehouses stay empty while no pavilion is chosen; otherwise locations with stock under the
    /// terminal building are loaded.
    /// </summary>
    protected async Task RefreshWarehouses()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Warehouses.Clear();

            if (SelectedPavilion == null) return;

            var locationFilter = new LocationFilter
            {
                HasStock = true,
                ParentId = _terminalBuilding.Id!.Value
            };
            var locationIncludes = new string[] { "Parent" };
            var warehouses = await _locationService.GetAllAsync(null, locationFilter, locationIncludes);
            var selectedWarehouseId = SelectedWarehouse?.Id;

            // Clearing the selection before refilling means OnSelectedWarehouseChanged fires again
            // when it is restored, which recomputes packaging stock for the restored warehouse.
            SelectedWarehouse = null;
            Warehouses.Clear();
            foreach (var warehouse in warehouses)
            {
                Warehouses.Add(warehouse);
            }

            if (selectedWarehouseId != null)
            {
                SelectedWarehouse = Warehouses.FirstOrDefault(w => w.Id == selectedWarehouseId);
            }
            if (SelectedWarehouse == null && Warehouses.Any())
            {
                SelectedWarehouse = Warehouses.FirstOrDefault();
            }
        });
    }

    /// <summary>
    /// Products depend on the chosen pavilion: without a producer site and production system the
    /// list is emptied and selections are left as they were.
    /// </summary>
    protected async Task RefreshProducts()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            if (SelectedPavilion?.EggProducerSite?.EggProductionSystem == null)
            {
                Products.Clear();
                return;
            }

            // Throws if the pavilion's production system is not in the list loaded during
            // initialization.
            var eggProductionSystem = _eggProductionSystems.First(e => e.Id == SelectedPavilion.EggProducerSite.EggProductionSystem.Id);

            var productFilter = new ProductFilter
            {
                ProductTypeIds = [ProductType.RawEggId]
            };
            var productIncludes = new string[]
            {
                "EggDefect",
                "EggGrade",
                "EggProductionSystem",
                "PackSpecProducts",
                "PackSpecProducts.TotalQuantityUOM",
                "PackSpecProducts.PackSpec",
                "PackSpecProducts.PackSpec.HandlingUnitType",
                "PackSpecProducts.PackSpec.PackSpecLevels",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials.Product",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials.Product.ProductType",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials.Product.StockTrackingType",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials.Product.UOM",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials.UOM",
                "PackSpecProducts.PackSpec.PackSpecLevels.PackSpecMaterials.SeparatorProduct",
                "ProductType",
                "ProductType.LotType",
                "ProductUoms",
                "ProductUoms.UOM",
                "ProductUoms.UOM.BaseUom",
                "StockTrackingType",
                "UOM"
            };
            // The server filter keeps raw-egg products only; the production system match is
            // applied afterwards in memory.
            var products = (await _productService.GetAllAsync(null, productFilter, productIncludes))
                .Where(p => p.EggProductionSystemId == eggProductionSystem.Id);

            var selectedProductId = SelectedProduct?.Id;
            var selectedPackSpecProductId = SelectedPackSpecProduct?.Id;

            Products.Clear();
            foreach (var product in products)
            {
                // Pack specs are sorted by name ignoring case, and for equal names by
                // TotalQuantity from largest to smallest, so "Box" 360 comes before "box" 180.
                product.PackSpecProducts?.Sort((a, b) =>
                {
                    var specCompare = string.Compare(a.PackSpec?.Name, b.PackSpec?.Name, StringComparison.OrdinalIgnoreCase);
                    if (specCompare != 0)
                        return specCompare;

                    return b.TotalQuantity.CompareTo(a.TotalQuantity);
                });
                Products.Add(product);
            }

            // Setting SelectedProduct runs OnSelectedProductChanged, which already picks the first
            // pack spec; the code below then replaces that choice with the previously selected
            // pack spec when it still exists.
            SelectedProduct = null;
            if (selectedProductId != null)
            {
                SelectedProduct = Products.FirstOrDefault(p => p.Id == selectedProductId);
            }
            if (SelectedProduct == null && Products.Count > 0)
            {
                // Without an earlier product, the first grade "A" product is preferred, otherwise
                // the first product in the list.
                SelectedProduct = Products.Where(p => p.EggGrade != null && p.EggGrade.Code == "A").FirstOrDefault()
                    ?? Products.FirstOrDefault();
            }

            SelectedPackSpecProduct = null;
            if (selectedPackSpecProductId != null)
            {
                SelectedPackSpecProduct = SelectedProduct?.PackSpecProducts?.FirstOrDefault(p => p.Id == selectedPackSpecProductId);
            }
            if (SelectedPackSpecProduct == null)
            {
                if ((SelectedProduct?.PackSpecProducts?.Count ?? 0) > 0)
                {
                    SelectedPackSpecProduct = SelectedProduct?.PackSpecProducts?.FirstOrDefault();
                }
            }
        });
    }

    protected async Task RefreshUOMs()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            _uoms = await _uomService.GetAllAsync();
        });
    }

    /// <summary>
    /// Rebuilds the list of packaging materials needed for the current pack spec, quantity and
    /// warehouse, or leaves it empty when no pack spec or warehouse is chosen.
    /// </summary>
    protected async Task RefreshPackagingMaterialStocks()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PackagingMaterialStocks.Clear();

            if (SelectedPackSpecProduct == null)
                return;
            if (SelectedWarehouse == null)
                return;

            // Uses the same line split as Save so the required amounts match what will be saved:
            // Quantity 3 with a positive TotalQuantity gives 3 lines, each with a third of the
            // total.
            var numberOfLines = 1;
            if (SelectedPackSpecProduct.TotalQuantity > decimal.Zero)
            {
                numberOfLines = (int)Math.Floor(Quantity);
            }
            var quantityPerLine = GetSelectedUomQuantity() / numberOfLines;

            var packagingMaterials = await _packagingMaterialService.GetPackagingMaterialStockAsync(
                SelectedPackSpecProduct,
                quantityPerLine,
                SelectedWarehouse.Id!.Value);
            foreach (var packagingMaterialStock in packagingMaterials)
            {
                PackagingMaterialStocks.Add(packagingMaterialStock);
            }
        });
    }

    /// <summary>
    /// Checks the inputs in a fixed order and shows only the first failure, returning false so Save
    /// stops before anything is built.
    /// </summary>
    protected async Task<bool> Validate()
    {
        if (SelectedEmployee == null)
        {
            _messageDialogService.Show("Funcionário vazio ou inválido", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        if (SelectedPavilion == null)
        {
            _messageDialogService.Show("Pavilhao origem vazio ou inválido", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        if (SelectedWarehouse == null)
        {
            _messageDialogService.Show("Armazem destino vazio ou inválido", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        if (SelectedProduct == null)
        {
            _messageDialogService.Show("Produto vazio ou inválido", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        if (SelectedPackSpecProduct == null)
        {
            _messageDialogService.Show("Acondicionamento vazio ou inválido", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        if (ExpirationDays <= 0)
        {
            _messageDialogService.Show("Dias Validade inválido", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        if (Quantity <= decimal.Zero)
        {
            _messageDialogService.Show("Quantidade inválida", "Erro validação", icon: MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }
        // When each typed unit becomes one document line, the quantity must be a whole number; 2.5
        // is rejected.
        if (SelectedPackSpecProduct.TotalQuantity > decimal.Zero)
        {
            if (Quantity != Math.Floor(Quantity))
            {
                _messageDialogService.Show("Quantidade inválida", "Erro validação", icon: MessageDialogIcon.Error);
                return await Task.FromResult(false);
            }
        }
        // Uses the packaging list as last refreshed, so its required amounts must already reflect
        // the current quantity and warehouse.
        foreach (var packMat in PackagingMaterialStocks)
        {
            if (packMat.RequiredQuantity > packMat.AvailableQuantity)
            {
                _messageDialogService.Show($"Materiais de Embalamento - stock insuficiente", "Erro validação", icon: MessageDialogIcon.Error);
                return await Task.FromResult(false);
            }
        }

        return await Task.FromResult(true);
    }

    /// <summary>
    /// Opens the label reprint dialog for this terminal's document type, printer and report,
    /// offering the current warehouses with the selected one preselected.
    /// </summary>
    [RelayCommand]
    protected void Reprint()
    {
        var viewModel = new ReprintLabelsViewModel(
            _grDocumentType,
            _terminal.PalletLabelPrinter,
            _terminal.PalletLabelReport,
            Warehouses!.ToList(),
            SelectedWarehouse!);
        // The dialog comes from a factory registered in the locator that takes the view model and
        // returns the dialog.
        var dialog = ServiceLocator.GetRequiredService<Func<ReprintLabelsViewModel, IReprintLabelsDialog>>().Invoke(viewModel);
        dialog.ShowDialog();
    }

    /// <summary>
    /// Last check on the entity built from the model; a failure shows the validator's reason and
    /// stops the save.
    /// </summary>
    protected bool ValidateDocument(Document document)
    {
        var validation = _documentValidator.Validate(document);
        if (!validation.IsValid)
        {
            _messageDialogService.Show(
                validation.Reason,
                "Erro validação",
                icon: MessageDialogIcon.Error);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Builds one document holding one or more lines, each with its own pallet and lot, saves and
    /// syncs it, stores any new stock-level choices, then prints pallet labels.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        if (!await Validate())
            return;

        // With a positive TotalQuantity each typed unit becomes its own line: Quantity 4 gives 4
        // lines, each carrying a quarter of GetSelectedUomQuantity.
        var numberOfLines = 1;
        if (SelectedPackSpecProduct!.TotalQuantity > decimal.Zero)
        {
            numberOfLines = (int)Math.Floor(Quantity);
        }
        var quantityPerLine = GetSelectedUomQuantity() / numberOfLines;

        // The document is created with the date of this moment, the typed lay date and the status
        // found during initialization.
        var documentModel = new DocumentModel()
        {
            Series = _terminalSeries,
            Date = DateTime.Now,
            LayDate = LayDate,
            DestinationLocation = SelectedWarehouse!,
            OriginLocation = SelectedPavilion!,
            DocumentType = _grDocumentType!,
            DocumentStatus = _closedDocumentStatus
        };

        var isScreenStateDirty = false;

        for (var i = 0; i < numberOfLines; i++)
        {
            var documentLine = new DocumentLineModel()
            {
                LineNumber = i + 1,
                Product = new ProductModel(SelectedProduct!),
                Quantity = quantityPerLine,
            };
            // Picks the line's unit option that matches the pack spec's quantity unit, or null
            // when none matches.
            documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault(x => x.Uom.Id == SelectedPackSpecProduct.TotalQuantityUOM?.Id);

            // If the pavilion has no production system, the product list is cleared and Save
            // returns without saving.
            if (SelectedPavilion?.EggProducerSite?.EggProductionSystem == null)
            {
                Products.Clear();
                return;
            }
            var eggProductionSystem = _eggProductionSystems.First(e => e.Id == SelectedPavilion.EggProducerSite.EggProductionSystem.Id);

            // Each line gets its own new pallet handling unit stamped with the terminal series,
            // the warehouse code and the document date.
            var palletHandlingUnit = new HandlingUnit()
            {
                HandlingUnitTypeId = _palletHandlingUnitType.Id!.Value,
                SeriesId = _terminalSeries.Id,
                SeriesCode = _terminalSeries.Code,
                LocationCode = SelectedWarehouse!.Code,
                Date = documentModel.Date,
            };

            // A lot is built per line from the lot type, series, product, lay date, production
            // system and producer site code.
            var lot = Shared.Util.LotUtil.CreateHatcheryLot(
                _hatcheryLotType,
                _terminalSeries,
                SelectedProduct!, 
                LayDate, 
                eggProductionSystem, 
                SelectedPavilion.EggProducerSite.Code);

            var documentLineAllocation = new DocumentLineAllocationModel()
            {
                OriginLocation = SelectedPavilion,
                DestinationLocation = SelectedWarehouse,
                Product = documentLine.Product,
                Quantity = documentLine.Quantity,
                DestinationHandlingUnit = palletHandlingUnit,
                Lot = lot
            };
            documentLineAllocation.SelectedUomOption = documentLine.SelectedUomOption;

            // For every packaging material each line needs a stock level to take from; with
            // several candidates the remembered choice is tried first and then the user is asked.
            if (EnablePackagingMaterials)
            {
                foreach (var packagingMaterial in PackagingMaterialStocks)
                {
                    var packagingMaterialProductId = packagingMaterial.Product.Id!.Value;
                    var filter = new InventoryFilter
                    {
                        LocationIds = [SelectedWarehouse.Id!.Value],
                        ProductIds = [packagingMaterialProductId]
                    };
                    var availableStockLevels = await _inventoryService.GetStockLevelsAsync(filter, true, true);
                    // With no stock at all the save is abandoned and the material is named in the
                    // error.
                    if (availableStockLevels.Count == 0)
                    {
                        _messageDialogService.Show($"Sem stock: {packagingMaterial.Product.Name}", "Erro stock Material de Embalamento", icon: MessageDialogIcon.Error);
                        return;
                    }

                    StockLevel? foundStockLevel = null;
                    if (availableStockLevels.Count == 1)
                    {
                        foundStockLevel = availableStockLevels.First();
                    }
                    else
                    {
                        // Try to find a matching stock level by Product, Lot and HandlingUnit in the currently saved screen state.
                        var savedStockLevel = _screenState.SelectedStockLevels.FirstOrDefault(
                            sl => (sl.Product?.Id == packagingMaterialProductId));
                        if (savedStockLevel != null)
                        {
                            foundStockLevel = availableStockLevels.FirstOrDefault(
                                sl => sl.Product?.Id == savedStockLevel.Product?.Id
                                    && sl.Lot?.Id == savedStockLevel.Lot?.Id
                                    && sl.HandlingUnit?.Id == savedStockLevel.HandlingUnit?.Id);
                        }

                        if (foundStockLevel == null)
                        {
                            // Not found in saved state, so prompt the user and save the selection to screen state.
                            foundStockLevel = SelectStockLevel(filter);
                            // Cancelling the dialog abandons the whole save; nothing has been
                            // stored at this point.
                            if (foundStockLevel == null)
                                return;

                            // Replaces any earlier remembered choice for this material so each
                            // product keeps a single entry.
                            _screenState.SelectedStockLevels.RemoveAll(sl => sl.Product?.Id == packagingMaterialProductId);
                            _screenState.SelectedStockLevels.Add(foundStockLevel);
                            isScreenStateDirty = true;
                        }
                    }
                }
            }

            documentLine.DocumentLineAllocations.Add(documentLineAllocation);
            documentModel.DocumentLines.Add(documentLine);
        }

        // The model is turned into an entity here, and that entity is what is validated and saved.
        var document = documentModel.GetEntity();

        if (!ValidateDocument(document))
            return;

        var documentId = await _documentService.SaveDocumentAsync(document);
        // The document is saved locally first and then a sync is tried; remembered selections are
        // stored only after both calls have run.
        await _documentSynchronizer.TrySyncDocument(documentId);

        // A failure to store the screen state is only logged, since the document is already saved.
        if (isScreenStateDirty)
        {
            try
            {
                _terminalState.SetState(_screenState);
                await _terminalStateService.SaveAsync(_terminalState);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao gravar estado do ecra");
            }
        }

        // Busy is set only around printing, and the finally block clears it even if printing
        // throws.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            IsBusy = true;
            return Task.CompletedTask;
        });

        try
        {
            try
            {
                // A printing error is logged and shown but does not undo the saved document, and
                // the success message below still follows.
                await _documentPrintingService.PrintPalletLabels(
                    documentId,
                    _terminal.PalletLabelPrinter,
                    _terminal.PalletLabelReport,
                    _terminal.PalletLabelNumCopies,
                    null);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro impressão");
                _messageDialogService.Show(ex.Message, "Erro impressão", icon: MessageDialogIcon.Error);
            }
        }
        finally
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                IsBusy = false;
                return Task.CompletedTask;
            });
        }

        _messageDialogService.Show("Documento criado com sucesso", "Sucesso", icon: MessageDialogIcon.Success);
    }

    /// <summary>
    /// Enables the save command from the current selections alone; the employee and packaging stock
    /// are checked only in Validate.
    /// </summary>
    public bool CanSave() =>
        SelectedPavilion != null
        && SelectedWarehouse != null
        && SelectedProduct != null
        && SelectedPackSpecProduct != null
        && ExpirationDays > 0
        && Quantity > decimal.Zero;

    /// <summary>
    /// Opens the stock-level search dialog with the given filter and returns its result, or null
    /// when the dialog is cancelled, closed without a result or returns nothing.
    /// </summary>
    private StockLevel? SelectStockLevel(InventoryFilter? filter = null)
    {
        bool? dialogResult = null;
        StockLevel? selectedStockLevel = null;

        var dialog = new StockLevelSearchDialog(filter);
        dialogResult = dialog.ShowDialog();
        selectedStockLevel = dialog.Result;
        if (dialogResult == false || dialogResult == null || selectedStockLevel == null)
        {
            return null;
        }

        return selectedStockLevel;
    }

    /// <summary>
    /// A new pavilion changes which products and warehouses apply, so both lists are reloaded.
    /// </summary>
    partial void OnSelectedPavilionChanged(Location? oldValue, Location? newValue)
    {
        RefreshProducts();
        RefreshWarehouses();
    }

    partial void OnSelectedWarehouseChanged(Location? oldValue, Location? newValue)
    {
        if (EnablePackagingMaterials)
            RefreshPackagingMaterialStocks();
    }

    /// <summary>
    /// Each new product starts with its first pack spec, which follows the name and quantity order
    /// set in RefreshProducts, or null when it has none.
    /// </summary>
    partial void OnSelectedProductChanged(Product? oldValue, Product? newValue)
    {
        SelectedPackSpecProduct = newValue?.PackSpecProducts?.FirstOrDefault();
    }

    /// <summary>
    /// Packaging needs depend on the pack spec, so they are recalculated when the feature is on.
    /// </summary>
    partial void OnSelectedPackSpecProductChanged(PackSpecProduct? oldValue, PackSpecProduct? newValue)
    {
        if (EnablePackagingMaterials)
            RefreshPackagingMaterialStocks();
    }

    /// <summary>
    /// Quantity changes the number of lines and the amount per line, so packaging needs are
    /// recalculated when the feature is on.
    /// </summary>
    partial void OnQuantityChanged(decimal oldValue, decimal newValue)
    {
        if (EnablePackagingMaterials)
            RefreshPackagingMaterialStocks();
    }
}
