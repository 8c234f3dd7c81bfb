/*
 * Lists outstanding order demand due by a chosen date and works out how much of each product must
 * still be produced after packaged-egg stock at the finished-product location is used up.
 * Initialization loads the egg production systems into a filter list, applies any initial system,
 * then builds the rows. After initialization, changing the date or the system, or any document
 * change event, rebuilds the rows through RefreshDocumentsAsync. One running stock dictionary is
 * shared by all demand groups in a pass, so groups that sort earlier (date, then product name,
 * then unit name) draw stock first. Filter option counts are totals of quantity to produce, taken
 * before the system filter is applied.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Windows.Data;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionRequirementsOverviewViewModel : ViewModelBase
{
    private readonly IDocumentService _documentService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IProductPackagingService _productPackagingService;
    private readonly Ui.Interfaces.IMessageDialogService _messageDialogService;

    /// <summary>
    /// A null Item stands for the all-systems option. Ids are compared rather than option
    /// instances, so rebuilding the options does not count as a change.
    /// </summary>
    [ObservableProperty]
    public OptionWithCount<EggProductionSystem> selectedEggProductionSystemOption;

    [ObservableProperty]
    public ObservableCollection<OptionWithCount<EggProductionSystem>> eggProductionSystemOptions = new();

    [ObservableProperty]
    public DateTime selectedDate = DateTime.Today;

    [ObservableProperty]
    public bool? selectAllState;

    /// <summary>
    /// Sole location used in the stock filter of GetItems.
    /// </summary>
    private Guid _finishedProductLocationId;
    /// <summary>
    /// Applied once, after the first load of options in InitializeAsync.
    /// </summary>
    private Guid? _initialEggProductionSystemId;

    public ObservableCollection<ProductionRequirementItem> Items { get; } = new();

    /// <summary>
    /// Raised only by Close, with false and a null document.
    /// </summary>
    public event Action<bool, Document>? RequestClose;

    public ProductionRequirementsOverviewViewModel(Guid finishedProductLocationId, Guid? initialEggProductionSystemId = null)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<Ui.Interfaces.IMessageDialogService>();
        _productPackagingService = ServiceLocator.GetRequiredService<IProductPackagingService>();

        _finishedProductLocationId = finishedProductLocationId;
        _initialEggProductionSystemId = initialEggProductionSystemId;

        RegisterDisposable(_entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            // Events that arrive before the first load are ignored, because InitializeAsync runs
            // its own refresh. The refresh is started without being awaited.
            if (!IsInitialized)
                return;

            RefreshDocumentsAsync();
        }));
    }

    protected override async Task InitializeAsync()
    {
        await RefreshDataAsync();

        if (_initialEggProductionSystemId is not null)
        {
            // If no option has this id, FirstOrDefault leaves the selection null, which
            // RefreshDocumentsAsync treats like the all-systems option.
            SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(x => x.Item?.Id == _initialEggProductionSystemId);
        }

        await RefreshDocumentsAsync();
    }

    private async Task RefreshDataAsync()
    {
        var tasks = new List<Task>
        {
            RefreshEggProductionSystems(),
        };

        await Task.WhenAll(tasks);
    }

    private async Task RefreshEggProductionSystems()
    {
        List<EggProductionSystem> eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
        // The id is captured before Clear so the same system can be reselected afterwards. A null
        // id matches the all-systems option, whose Item id is null. An id that is no longer listed
        // leaves the selection null.
        var selectedEggProductionSystemId = SelectedEggProductionSystemOption?.Item?.Id;

        EggProductionSystemOptions.Clear();
        // Counts start at zero and are filled in by RefreshDocumentsAsync.
        EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(null, "[Todos]", 0));

        foreach (var item in eggProductionSystems)
            EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(item, item.Name, 0));

        SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(eps => eps.Item?.Id == selectedEggProductionSystemId);
    }

    private async Task<List<ProductionRequirementItem>> GetItems()
    {
        // 1. Pedidos pendientes: agrupados por fecha prometida, producto y unidad.
        var receivables = (await _documentService.GetOutstandingOrderDemandAsync())
            .Where(e => e.PromisedDeliveryDate.Date <= SelectedDate.Date);

        // Lines without a unit share a null UomId key and form one group.
        var buckets = receivables
            .GroupBy(e => new { Date = e.PromisedDeliveryDate.Date, e.Product.Id, UomId = e.Uom?.Id })
            .Select(g =>
            {
                var first = g.First();
                var perCustomer = g
                    .GroupBy(x => x.Customer.Id)
                    .Select(cg => new CustomerQuantity
                    {
                        CustomerId = cg.First().Customer.Id,
                        CustomerName = cg.First().Customer.Name ?? string.Empty,
                        Quantity = cg.Sum(xx => xx.TotalQuantity)
                    })
                    .OrderBy(x => x.CustomerName)
                    .ToList();
                // Example: for one date, product and unit, customer A orders 10 and 5 and customer
                // B orders 3. This gives one bucket with a total of 18 and a breakdown of A 15 and
                // B 3.
                return new
                {
                    Date = g.Key.Date,
                    first.Product,
                    first.Uom,
                    TotalQuantity = g.Sum(x => x.TotalQuantity),
                    PerCustomer = perCustomer
                };
            })
            .OrderBy(b => b.Date).ThenBy(b => b.Product.Name).ThenBy(b => b.Uom?.Name ?? string.Empty)
            .ToList();

        var productIds = buckets.Select(b => b.Product.Id!.Value).Distinct().ToList();
        // With no demand, the stock and packaging queries are skipped entirely.
        if (productIds.Count == 0)
            return new List<ProductionRequirementItem>();

        // 2. Stock por envase que representa cada producto, en la ubicación del producto terminado.
        var inventoryFilter = new InventoryFilter
        {
            LocationIds = new List<Guid> { _finishedProductLocationId },
            ProductTypeIds = new List<Guid> { ProductType.PackagedEggId },
            ProductIds = productIds
        };

        List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(
            filter: inventoryFilter,
            useOperationalUom: false);

        // 3. Envases por producto (todos: principal and secondary packagings).
        var packagingsByProduct = (await _productPackagingService.GetAllAsync())
            .ToLookup(x => x.ProductId);

        // Stock rows without a packaging are dropped. This dictionary is drawn down by every
        // bucket in turn, so later buckets only see what earlier ones left.
        var runningStockByPackagingId = stockLevels
            .Where(x => x.ProductPackaging != null)
            .GroupBy(x => x.ProductPackaging!.Id!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));

        // 4. Para cada bucket, descubrir los envases aplicables, asignar stock consumiendo
        //    del stock disponible de esos envases (secuencialmente, según prioridad) y calcular la cantidad a atender.
        var results = new List<ProductionRequirementItem>();

        foreach (var item in buckets)
        {
            // Packagings are matched to the bucket by unit id. A bucket with a null unit matches
            // only packagings whose UOMId is null.
            var packagingIds = packagingsByProduct[item.Product.Id!.Value]
                .Where(x => x.UOMId == item.Uom?.Id)
                .Select(x => x.Id!.Value)
                .Distinct()
                .ToList();

            // Measured before this bucket consumes anything, so QuantityInStock reports what
            // earlier buckets left, and it can exceed this bucket's order.
            var availableStock = packagingIds.Sum(pid => runningStockByPackagingId.TryGetValue(pid, out var q) ? q : 0m);
            // Example: the order is 30, P1 holds 20 and P2 holds 15. Available stock is 35, so 30
            // is requested. The call takes 20 from P1 and 10 from P2 and leaves P2 at 5. The
            // result is 30 consumed and 0 to produce.
            var consumed = ConsumeSequentially(runningStockByPackagingId, packagingIds, Math.Min(availableStock, item.TotalQuantity));
            var quantityToProduce = item.TotalQuantity - consumed;

            results.Add(new ProductionRequirementItem
            {
                PromisedDeliveryDate = item.Date,
                Product = item.Product,
                Uom = item.Uom,
                OrderedQuantity = item.TotalQuantity,
                QuantityInStock = availableStock,
                QuantityToProduce = quantityToProduce,
                CustomerBreakdown = item.PerCustomer,
                ProductPackagingIds = packagingIds
            });
        }

        return results;
    }

    /// <summary>
    /// Walks the packaging ids in list order and takes min(available, remaining) from each entry
    /// with positive stock. Each reduced balance is written back into the dictionary. Missing ids
    /// and entries at zero or below are skipped. The result is the amount actually taken, which is
    /// 0 when requested is zero or negative.
    /// </summary>
    internal static decimal ConsumeSequentially(Dictionary<Guid, decimal> stockByPackagingId, IReadOnlyList<Guid> packagingIds, decimal requested)
    {
        var remaining = requested;

        foreach (var pid in packagingIds)
        {
            if (remaining <= 0m)
                break;
            if (!stockByPackagingId.TryGetValue(pid, out var available) || available <= 0m)
                continue;

            var take = Math.Min(available, remaining);
            stockByPackagingId[pid] = available - take;
            remaining -= take;
        }

        return requested - remaining;
    }

    public partial class ProductionRequirementItem : ObservableObject
    {
        /// <summary>
        /// One row per bucket, keyed by promised date, product and unit.
        /// </summary>
        public required DateTime PromisedDeliveryDate { get; init; }
        public required Product Product { get; init; }
        public required UOM Uom { get; init; }
        public required decimal OrderedQuantity { get; init; }
        public required decimal QuantityInStock { get; init; }
        public required decimal QuantityToProduce { get; init; }

        /// <summary>Desglose de la cantidad pedida por cliente.</summary>
        public IReadOnlyList<CustomerQuantity> CustomerBreakdown { get; init; } = Array.Empty<CustomerQuantity>();
        public required List<Guid> ProductPackagingIds { get; init; }

        /// <summary>
        /// Exposed so the view's SortDescription can sort on the product name through a plain
        /// property path.
        /// </summary>
        public string ProductName => Product.Name;
        /// <summary>
        /// Row expansion state for the view, raised through ObservableObject.
        /// </summary>
        [ObservableProperty]
        private bool isExpanded;
    }

    public sealed class CustomerQuantity
    {
        /// <summary>
        /// Set from the first order line of each customer group.
        /// </summary>
        public Guid? CustomerId { get; init; }
        public required string CustomerName { get; init; }
        public required decimal Quantity { get; init; }
    }

    [RelayCommand]
    protected void ShowStockDetails(ProductionRequirementItem item)
    {
        // Opens a modal detail dialog scoped to this row's product and the packagings that
        // supplied its stock figure.
        var viewModel = new ProductionPlanMapDetailViewModel(
            productId: item.Product.Id!.Value,
            productPackagingIds: item.ProductPackagingIds
        );

        var dialog = new ProductionPlanMapDetailDialog(viewModel);
        dialog.ShowDialog();
    }

    [RelayCommand]
    public void Close()
    {
        RequestClose?.Invoke(false, null);
    }

    partial void OnSelectedEggProductionSystemOptionChanged(OptionWithCount<EggProductionSystem> oldValue, OptionWithCount<EggProductionSystem> newValue)
    {
        if (!IsInitialized)
            return;

        var oldId = oldValue?.Item?.Id;
        var newId = newValue?.Item?.Id;

        // Only an actual change of system id triggers a rebuild. Switching between two options
        // that both resolve to a null id does not.
        if (oldId != newId)
            RefreshDocumentsAsync();
    }

    partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
    {
        if (!IsInitialized)
            return;

        // Rebuilds only after initialization, so the default date set at construction does not
        // start a load.
        if (oldValue != newValue)
            RefreshDocumentsAsync();
    }

    partial void OnSelectAllStateChanged(bool? oldValue, bool? newValue)
    {

    }

    private async Task RefreshDocumentsAsync()
    {
        var items = await GetItems();

        // Built from all items before the system filter, so every filter option shows its own
        // total even while one system is selected.
        var orderedQuantityByEggProductionSystem = items
            .GroupBy(x => x.Product.EggProductionSystemId!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.QuantityToProduce));
        // The all-systems option shows this grand total.
        var totalOrderedQuantity = orderedQuantityByEggProductionSystem.Sum(x => x.Value);

        // The service query covers every system, so this local filter keeps the list to the
        // selected one.
        if (SelectedEggProductionSystemOption?.Item?.Id is not null)
        {
            // The service query covers every system, so this local filter keeps the list to the
            // selected one.
            items = items.Where(x => x.Product.EggProductionSystemId == SelectedEggProductionSystemOption?.Item?.Id).ToList();
        }

        // Items and the option counts are updated on the UI thread.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            foreach (var option in EggProductionSystemOptions)
            {
                if (option.Item == null)
                {
                    option.Count = totalOrderedQuantity;
                }
                else
                {
                    // A system with no demand rows shows 0.
                    var count = orderedQuantityByEggProductionSystem.TryGetValue(option.Item.Id!.Value, out var orderedQuantity) ? orderedQuantity : 0m;
                    option.Count = count;
                }
            }

            Items.Clear();
            foreach (var item in items)
                Items.Add(item);

            // The default view of Items groups rows under each promised date and sorts them by
            // date, then by product name. DeferRefresh applies these clear-and-add steps as a
            // single refresh.
            var view = CollectionViewSource.GetDefaultView(Items);

            using (view.DeferRefresh())
            {
                view.GroupDescriptions.Clear();
                view.SortDescriptions.Clear();

                view.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRequirementItem.PromisedDeliveryDate)));

                view.SortDescriptions.Add(new SortDescription(nameof(ProductionRequirementItem.PromisedDeliveryDate), ListSortDirection.Ascending));
                view.SortDescriptions.Add(new SortDescription(nameof(ProductionRequirementItem.ProductName), ListSortDirection.Ascending));
            }
        });
    }
}
