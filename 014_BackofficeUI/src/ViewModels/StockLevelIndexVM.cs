/*
 * Drives a stock-level screen. It loads the locations that have stock, then fetches the stock rows
 * that match the selected location, product and lot-code filters. Those rows are arranged into a
 * tree with one root per product and optional location, lot and handling-unit sublevels. Filter
 * changes start a reload through the generated property-change hooks, and lot-code edits are
 * debounced. Toggling a grouping only rebuilds the tree from the cached rows. Every stock reload
 * cancels the previous one and takes a version number, so only the newest request writes rows,
 * errors or the busy flag.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Client.Wpf;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using ThrottleDebounce;

namespace Backoffice.UI.ViewModels;

public partial class StockLevelIndexVM: ObservableObject
{
    /// <summary>
    /// The delay applies only to reloads caused by lot-code edits, which are passed with debounce
    /// set to true.
    /// </summary>
    private const int LotFilterDebounceMilliseconds = 300;

    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly StockPrintingService _stockPrintingService;
    /// <summary>
    /// Holds the source for the current stock refresh. CreateRefreshToken replaces it, and
    /// CancelPendingRefresh cancels, disposes and clears it.
    /// </summary>
    private CancellationTokenSource? _pendingRefreshCts;
    /// <summary>
    /// While this is true, QueueStockRefresh ignores filter changes. Batch updates can then set
    /// several properties and start a single refresh afterwards.
    /// </summary>
    private bool _suspendAutoRefresh;
    /// <summary>
    /// Each stock refresh increments this atomically. A request applies its results only if its own
    /// number still matches this value.
    /// </summary>
    private int _stockRefreshVersion;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    private bool isBusy = false;

    [ObservableProperty]
    private bool groupByLocation;

    [ObservableProperty]
    private bool groupByLot;

    [ObservableProperty]
    private bool groupByHu;

    /// <summary>
    /// A change triggers an immediate, non-debounced stock refresh through
    /// OnSelectedLocationChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private Location? selectedLocation;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedProductDisplayName))]
    [NotifyPropertyChangedFor(nameof(HasSelectedProduct))]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private Product? selectedProduct;

    public Window? Window { get; set; }
    public ObservableCollection<Location> Locations { get; } = new();
    public ObservableCollection<StockLevelTreeNode2> StockTree { get; } = new();

    public string SelectedProductDisplayName => SelectedProduct?.Name ?? string.Empty;
    public bool HasSelectedProduct => SelectedProduct is not null;
    /// <summary>
    /// Serves as the CanExecute of ClearFiltersCommand. A lot code made only of whitespace does not
    /// count as a filter.
    /// </summary>
    public bool HasActiveFilters => SelectedLocation is not null || SelectedProduct is not null || !string.IsNullOrWhiteSpace(LotCode);
    /// <summary>
    /// The checks run in order: error, then busy, then empty, then counts. For example, 5 rows
    /// spread over 2 products give "5 registo(s) de stock, 2 produto(s)." StockTree.Count counts
    /// only the root product nodes.
    /// </summary>
    public string StatusText
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(ErrorMessage))
                return ErrorMessage;

            if (IsBusy)
                return "A carregar stock...";

            if (_rawStockLevels.Count == 0)
                return "Sem resultados.";

            return $"{_rawStockLevels.Count} registo(s) de stock, {StockTree.Count} produto(s).";
        }
    }

    /// <summary>
    /// Holds the rows from the last successful fetch. Grouping toggles rebuild the tree from these
    /// rows without calling the service again.
    /// </summary>
    private List<StockLevel> _rawStockLevels = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    private string errorMessage = string.Empty;

    /// <summary>
    /// A change queues a debounced refresh through OnLotCodeChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private string lotCode = string.Empty;

    public StockLevelIndexVM(IInventoryService inventoryService, ILocationService locationService, StockPrintingService stockPrintingService)
    {
        _inventoryService = inventoryService;
        _locationService = locationService;
        _stockPrintingService = stockPrintingService;

        // The constructor starts loading without awaiting it. Errors from stock loading and from
        // loading locations are shown in ErrorMessage.
        _ = InitializeAsync();
    }

    /// <summary>
    /// RefreshStockLevelsAsync handles its own failures, so this handler is what surfaces a failed
    /// location load at startup.
    /// </summary>
    private async Task InitializeAsync()
    {
        try
        {
            await RefreshAllAsync();
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Erro ao carregar locais: {ex.Message}";
        }
    }

    /// <summary>
    /// Reloads the location list and then the stock rows, with no debounce.
    /// </summary>
    [RelayCommand]
    private async Task Refresh()
    {
        await RefreshAllAsync();
    }

    [RelayCommand(CanExecute = nameof(HasActiveFilters))]
    private async Task ClearFilters()
    {
        // Without suspension, each of the three setters would queue its own refresh, and the
        // lot-code one would be debounced. Instead, one immediate refresh is queued after all
        // three are set. The finally block restores the flag even if a setter throws.
        _suspendAutoRefresh = true;
        try
        {
            SelectedLocation = null;
            SelectedProduct = null;
            LotCode = string.Empty;
        }
        finally
        {
            _suspendAutoRefresh = false;
        }

        QueueStockRefresh(false);
        // There is no real asynchronous work here. This only completes the async method that the
        // generated command expects.
        await Task.CompletedTask;
    }

    [RelayCommand]
    private void ProductSearch()
    {
        // A cancelled dialog keeps the current product. Assigning a new product triggers a refresh
        // through OnSelectedProductChanged.
        var selectedProduct = ShowProductSearchWindow();
        if (selectedProduct is null)
            return;

        SelectedProduct = selectedProduct;
    }

    [RelayCommand(CanExecute = nameof(HasSelectedProduct))]
    private void ProductClear()
    {
        // Clearing the product triggers a refresh through OnSelectedProductChanged.
        SelectedProduct = null;
    }

    private async Task RefreshAllAsync()
    {
        // Cancels any stock refresh still in flight, so a stale result cannot land while the
        // locations reload.
        CancelPendingRefresh();

        // RefreshLocationsAsync reassigns SelectedLocation, which would otherwise queue its own
        // refresh. Suppressing it here leaves one refresh, run below.
        _suspendAutoRefresh = true;
        try
        {
            await RefreshLocationsAsync();
        }
        finally
        {
            _suspendAutoRefresh = false;
        }

        // The token is created only after the locations have loaded, so it belongs to the single
        // stock refresh that follows.
        var cancellationToken = CreateRefreshToken();
        await RefreshStockLevelsAsync(false, cancellationToken);
    }

    private void QueueStockRefresh(bool debounce)
    {
        // Changes made during suspension are dropped, not deferred. The code that suspended must
        // queue a refresh itself afterwards.
        if (_suspendAutoRefresh)
            return;

        var cancellationToken = CreateRefreshToken();
        // The refresh is not awaited. RefreshStockLevelsAsync catches its own errors and reports
        // them in ErrorMessage.
        _ = RefreshStockLevelsAsync(debounce, cancellationToken);
    }

    private CancellationToken CreateRefreshToken()
    {
        // Cancelling first keeps only one source alive. The superseded request sees cancellation
        // in its debounce delay or after its service call.
        CancelPendingRefresh();

        _pendingRefreshCts = new CancellationTokenSource();
        return _pendingRefreshCts.Token;
    }

    private void CancelPendingRefresh()
    {
        if (_pendingRefreshCts is null)
            return;

        try
        {
            _pendingRefreshCts.Cancel();
        }
        catch
        {
            // ignore cancellation resource race
        }

        // Clearing the field turns a repeated call into a no-op until a new token is created.
        _pendingRefreshCts.Dispose();
        _pendingRefreshCts = null;
    }

    private async Task RefreshLocationsAsync()
    {
        // Only the Id is kept because the list is refilled with new instances. After the reload,
        // the selection is matched again by Id, and it becomes null if that location no longer
        // appears.
        var selectedLocationId = SelectedLocation?.Id;

        var locations = await _locationService.GetAllAsync(filter: new LocationFilter
        {
            HasStock = true
        });
        var orderedLocations = locations
            .OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        // Locations is bound to the view, so it is replaced on the UI thread. Reassigning
        // SelectedLocation here fires OnSelectedLocationChanged, which RefreshAllAsync keeps from
        // queueing a refresh.
        await Application.Current.Dispatcher.InvokeAsync(() =>
        {
            Locations.Clear();
            foreach (var location in orderedLocations)
            {
                Locations.Add(location);
            }

            SelectedLocation = selectedLocationId.HasValue
                ? Locations.FirstOrDefault(x => x.Id == selectedLocationId.Value)
                : null;
        });
    }

    private async Task RefreshStockLevelsAsync(bool debounce, CancellationToken cancellationToken)
    {
        // For example, request A gets 1 and a newer request B gets 2. When A's service call
        // returns, 1 does not equal 2, so A discards its result.
        var requestVersion = Interlocked.Increment(ref _stockRefreshVersion);

        try
        {
            if (debounce)
            {
                // A newer change inside 300 ms cancels this delay. Typing two characters quickly
                // therefore leads to only one service call.
                await Task.Delay(LotFilterDebounceMilliseconds, cancellationToken);
            }

            cancellationToken.ThrowIfCancellationRequested();

            // Busy is set only after the debounce, so keystrokes that get cancelled never show the
            // loading text.
            IsBusy = true;
            ErrorMessage = string.Empty;

            // The filter is built now, after the delay, so it reflects the latest lot code rather
            // than the one at queue time.
            var result = await _inventoryService.GetStockLevelsAsync(BuildCurrentFilter(), true, true);
            cancellationToken.ThrowIfCancellationRequested();

            // This guards against a newer request that started without this one's token being
            // cancelled yet.
            if (requestVersion != _stockRefreshVersion)
                return;

            // A null result is treated as an empty list.
            _rawStockLevels = result?.ToList() ?? new List<StockLevel>();

            // RebuildTree switches to the UI thread synchronously to replace StockTree.
            RebuildTree();
        }
        catch (OperationCanceledException)
        {
            // Expected when a newer refresh supersedes the current request.
        }
        catch (Exception ex)
        {
            // Errors from superseded requests are dropped, so they cannot overwrite the newer
            // request's state.
            if (requestVersion != _stockRefreshVersion)
                return;

            _rawStockLevels = new List<StockLevel>();
            // StockTree is bound to the view, so it is cleared on the UI thread.
            await Application.Current.Dispatcher.InvokeAsync(() => StockTree.Clear());
            ErrorMessage = $"Erro ao carregar stock: {ex.Message}";
            OnPropertyChanged(nameof(StatusText));
        }
        finally
        {
            // Only the newest request that was not cancelled clears IsBusy. A cancelled request
            // leaves the flag to the request that replaced it.
            if (requestVersion == _stockRefreshVersion && !cancellationToken.IsCancellationRequested)
            {
                IsBusy = false;
                OnPropertyChanged(nameof(StatusText));
            }
        }
    }

    private void RebuildTree()
    {
        var groupSequence = GetSelectedGroupingSequence();
        // Rows are grouped by both product Id and name. Rows with no product share a null Id and
        // the "(Sem produto)" label. Products are ordered by name, ignoring case.
        var rootNodes = _rawStockLevels
            .GroupBy(x => new
            {
                ProductId = x.Product?.Id,
                ProductName = x.Product?.Name ?? "(Sem produto)"
            })
            .OrderBy(g => g.Key.ProductName, StringComparer.CurrentCultureIgnoreCase)
            .Select(productGroup =>
            {
                var itemsInProduct = productGroup.ToList();
                var productNode = CreateProductNode(productGroup.Key.ProductName, itemsInProduct);

                foreach (var childNode in BuildChildren(itemsInProduct, groupSequence, 0))
                {
                    productNode.Children.Add(childNode);
                }

                return productNode;
            })
            .ToList();

        // Invoke blocks until the UI thread has replaced the tree, because callers may run off the
        // UI thread.
        Application.Current.Dispatcher.Invoke(() =>
        {
            StockTree.Clear();
            foreach (var node in rootNodes)
            {
                StockTree.Add(node);
            }

            OnPropertyChanged(nameof(StatusText));
        });
    }

    /// <summary>
    /// The level order is always Location, then Lot, then HU, whatever order the toggles were set
    /// in. An empty list leaves only the product nodes.
    /// </summary>
    private List<StockGroupingLevel2> GetSelectedGroupingSequence()
    {
        var result = new List<StockGroupingLevel2>();

        if (GroupByLocation)
            result.Add(StockGroupingLevel2.Location);

        if (GroupByLot)
            result.Add(StockGroupingLevel2.Lot);

        if (GroupByHu)
            result.Add(StockGroupingLevel2.Hu);

        return result;
    }

    private List<StockLevelTreeNode2> BuildChildren(List<StockLevel> source, IReadOnlyList<StockGroupingLevel2> groupSequence, int depth)
    {
        // Recursion stops when depth reaches the number of chosen levels, so the deepest group
        // nodes have no children.
        if (depth >= groupSequence.Count)
            return new List<StockLevelTreeNode2>();

        var currentLevel = groupSequence[depth];
        // Groups with SortLast false come before those with true, so the unnamed "(Sem …)" groups
        // come last. Within each part, groups are ordered by label, ignoring case.
        var currentGroups = GroupItems(source, currentLevel)
            .OrderBy(x => x.SortLast)
            .ThenBy(x => x.Label, StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        var childNodes = new List<StockLevelTreeNode2>();

        foreach (var group in currentGroups)
        {
            var node = CreateGroupNode(currentLevel, group.Label, group.Items);
            var descendants = BuildChildren(group.Items, groupSequence, depth + 1);

            foreach (var child in descendants)
            {
                node.Children.Add(child);
            }

            childNodes.Add(node);
        }

        return childNodes;
    }

    private List<StockItemGroup2> GroupItems(IEnumerable<StockLevel> source, StockGroupingLevel2 level)
    {
        return level switch
        {
            StockGroupingLevel2.Location => source
                .GroupBy(x => x.Location?.Id)
                .Select(g =>
                {
                    // Locations are grouped by Id, so two locations with the same name stay
                    // separate. The label comes from the first row in the group.
                    var first = g.First();
                    var label = first.Location?.Name;
                    return new StockItemGroup2(
                        Label: string.IsNullOrWhiteSpace(label) ? "(Sem local)" : label!,
                        Items: g.ToList(),
                        SortLast: string.IsNullOrWhiteSpace(label));
                })
                .ToList(),

            StockGroupingLevel2.Lot => source
                .GroupBy(x => x.Lot?.Code)
                .Select(g =>
                {
                    // Lots are grouped by the code string itself, and the label is that same code.
                    var first = g.First();
                    var label = first.Lot?.Code;
                    return new StockItemGroup2(
                        Label: string.IsNullOrWhiteSpace(label) ? "(Sem lote)" : label!,
                        Items: g.ToList(),
                        SortLast: string.IsNullOrWhiteSpace(label));
                })
                .ToList(),

            StockGroupingLevel2.Hu => source
                .GroupBy(x => x.HandlingUnit?.HandlingUnitIdentifier)
                .Select(g =>
                {
                    // Handling units are grouped by their identifier string, which also becomes
                    // the label.
                    var first = g.First();
                    var label = first.HandlingUnit?.HandlingUnitIdentifier;
                    return new StockItemGroup2(
                        Label: string.IsNullOrWhiteSpace(label) ? "(Sem HU)" : label!,
                        Items: g.ToList(),
                        SortLast: string.IsNullOrWhiteSpace(label));
                })
                .ToList(),

            _ => new List<StockItemGroup2>()
        };
    }

    private StockLevelTreeNode2 CreateProductNode(string productName, List<StockLevel> items)
    {
        // Product totals are summed over every row of the product, whatever grouping is active.
        return new StockLevelTreeNode2
        {
            Kind = StockNodeKind.Product,
            ProductName = productName,
            UomName = ResolveUomName(items),
            ItemCount = items.Count,
            Quantity = items.Sum(x => x.Quantity),
            Available = items.Sum(x => x.Available),
            IsExpanded = true
        };
    }

    private StockLevelTreeNode2 CreateGroupNode(StockGroupingLevel2 level, string label, List<StockLevel> items)
    {
        // Group nodes are totalled the same way as product nodes, but only over the rows in that
        // group.
        var node = new StockLevelTreeNode2
        {
            UomName = ResolveUomName(items),
            ItemCount = items.Count,
            Quantity = items.Sum(x => x.Quantity),
            Available = items.Sum(x => x.Available),
            IsExpanded = true
        };

        switch (level)
        {
            case StockGroupingLevel2.Location:
                node.Kind = StockNodeKind.Location;
                node.LocationName = label;
                break;

            case StockGroupingLevel2.Lot:
                node.Kind = StockNodeKind.Lot;
                node.LotCode = label;
                break;

            case StockGroupingLevel2.Hu:
                node.Kind = StockNodeKind.Hu;
                node.HuCode = label;
                break;
        }

        return node;
    }

    /// <summary>
    /// For example, "kg" and "KG" count as one unit and return "kg", while "kg" and "un" return
    /// "Múltiplas". Rows with no unit name are ignored, and an empty string is returned if none
    /// remain.
    /// </summary>
    private static string ResolveUomName(IEnumerable<StockLevel> items)
    {
        var uoms = items
            .Select(x => x.UOM?.Name)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Distinct(StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        if (uoms.Count == 0)
            return string.Empty;

        if (uoms.Count == 1)
            return uoms[0]!;

        return "Múltiplas";
    }

    private Product? ShowProductSearchWindow()
    {
        // The dialog is modal and owned by Window. Null is returned unless it closes with true and
        // a selected product.
        var window = new ProductSearchWindow()
        {
            Owner = Window
        };

        var result = window.ShowDialog();
        if (result == true && window.Result is not null)
        {
            return window.Result;
        }

        return null;
    }

    private InventoryFilter BuildCurrentFilter()
    {
        var filter = new InventoryFilter
        {
            LocationIds = SelectedLocation?.Id is Guid locationId ? [locationId] : null,
            ProductIds = SelectedProduct?.Id is Guid productId ? [productId] : null,
            LotCodeSearch = string.IsNullOrWhiteSpace(LotCode) ? null : LotCode.Trim()
        };

        return filter;
    }

    [RelayCommand]
    private async Task PrintListing()
    {
        var dialog = new StockListingPrintDialog();
        var ok     = await dialog.ShowDialogSafeAsync();
        // Only a null dialog result or missing options stop the printing here.
        if (ok is null || dialog.Result is not { } opts) return;

        // Printing uses the current filter and grouping flags, not the tree currently shown.
        await _stockPrintingService.PrintStockListing(
            BuildCurrentFilter(),
            GroupByLocation, GroupByLot, GroupByHu,
            opts.Printer, opts.ReportFileId, opts.NumCopies);
    }

    partial void OnGroupByLocationChanged(bool value)
    {
        // Grouping changes rebuild the tree from the cached rows with no new fetch.
        RebuildTree();
    }

    partial void OnGroupByLotChanged(bool value)
    {
        RebuildTree();
    }

    partial void OnGroupByHuChanged(bool value)
    {
        RebuildTree();
    }

    partial void OnSelectedLocationChanged(Location? value)
    {
        // Location and product changes refresh immediately. Only lot-code edits are debounced.
        QueueStockRefresh(false);
    }

    partial void OnSelectedProductChanged(Product? value)
    {
        QueueStockRefresh(false);
    }

    partial void OnLotCodeChanged(string value)
    {
        QueueStockRefresh(true);
    }
}
