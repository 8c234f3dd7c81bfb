/*
 * Loads the locations that hold stock, then fetches stock levels filtered by location, product and
 * lot code, and shows them as a tree with one root per product. Each node's quantity and available
 * values are sums over its rows. Optional grouping flags nest location, lot and handling-unit
 * levels under each product, always in that order. A filter change starts a new fetch into a
 * cached raw list. A grouping change only rebuilds the tree from that list. A version counter lets
 * only the most recent fetch replace the rows.
 */
using System;
using System.Collections.ObjectModel;
using Backoffice.UI.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class StockLevelIndexOrigVM : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;

    /// <summary>
    /// Used as the owner of the product search dialog; it may be null.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Rows from the last accepted fetch, kept so that grouping toggles can regroup them without
    /// calling the service again.
    /// </summary>
    private List<StockLevel> _rawStockLevels = new();
    /// <summary>
    /// Incremented by every stock fetch; a reply is applied only if its number still equals this
    /// value.
    /// </summary>
    private int _stockRefreshVersion;

    // =========================
    // Dados do ecrã
    // =========================

    public ObservableCollection<Location> Locations { get; } = new();
    /// <summary>
    /// Root nodes are product nodes; the whole collection is replaced on each rebuild.
    /// </summary>
    public ObservableCollection<StockLevelTreeNode> StockTree { get; } = new();

    // =========================
    // Estado dos agrupamentos
    // =========================

    [ObservableProperty]
    private bool groupByLocation;

    [ObservableProperty]
    private bool groupByLot;

    [ObservableProperty]
    private bool groupByHu;

    // =========================
    // Filtro principal
    // =========================

    [ObservableProperty]
    private Location? selectedLocation;

    [ObservableProperty]
    private Product? selectedProduct;

    [ObservableProperty]
    private string lotCode = string.Empty;

    // =========================
    // Construtor
    // =========================

    public StockLevelIndexOrigVM(
        IInventoryService inventoryService,
        ILocationService locationService)
    {
        _inventoryService = inventoryService;
        _locationService = locationService;

        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        // Locations load first. Stock levels then use whatever location filter is current. The
        // task is not awaited by the constructor, so a failed load is shown here.
        try
        {
            await RefreshData();
            await RefreshStockLevels();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    // =========================
    // Métodos de carregamento
    // =========================

    protected async Task RefreshData()
    {
        // The loads in this array run concurrently through Task.WhenAll; it holds only the
        // location refresh.
        var tasks = new Task[]
        {
            RefreshLocations()
        };

        await Task.WhenAll(tasks);
    }

    protected async Task RefreshLocations()
    {
        // Only locations that report stock are requested.
        var locations = await _locationService.GetAllAsync(
            filter: new Shared.Common.Filters.LocationFilter
            {
                HasStock = true
            });

        // The bound collection and selection are changed on the UI thread.
        await Application.Current.Dispatcher.InvokeAsync(() =>
        {
            // The id is kept because the reloaded list holds new Location objects, so the old
            // instance cannot be reselected directly.
            var selectedLocationId = SelectedLocation?.Id;

            Locations.Clear();
            foreach (var location in locations.OrderBy(x => x.Name))
                Locations.Add(location);

            // Each change of SelectedLocation starts a stock fetch, so clearing and reselecting
            // can start two fetches; the version counter lets only the last one apply. If the id
            // is no longer in the list, the selection stays null.
            SelectedLocation = null;
            if (selectedLocationId != null)
            {
                SelectedLocation = Locations.FirstOrDefault(x => x.Id == selectedLocationId);
            }
        });
    }

    private async Task RefreshStockLevels()
    {
        // Example: two quick filter changes get versions 1 and 2; if reply 1 arrives after reply
        // 2, 1 differs from 2 and it is dropped.
        var requestVersion = Interlocked.Increment(ref _stockRefreshVersion);
        List<StockLevel> loaded;
        try
        {
            // A null id list is sent when no location or product is selected; the lot code is
            // passed as it is, including empty.
            loaded = await _inventoryService.GetStockLevelsAsync(
                new InventoryFilter
                {
                    LocationIds = SelectedLocation is null ? null : new List<Guid> { SelectedLocation.Id.Value },
                    ProductIds = SelectedProduct is null ? null : new List<Guid> { SelectedProduct.Id.Value },
                    LotCodeSearch = LotCode
                });
        }
        catch (Exception ex)
        {
            // The filter handlers call this from async void, where an exception would end the
            // application; only the latest request reports its failure.
            if (requestVersion == _stockRefreshVersion)
                MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // Only the latest request may replace the rows, so an older reply that arrives late
        // cannot overwrite the stock of a newer filter.
        if (requestVersion != _stockRefreshVersion)
            return;

        // A copy is stored, so later regrouping works on this fetch's rows.
        _rawStockLevels = loaded.ToList();
        RebuildTree();
    }

    private void RebuildTree()
    {
        var groupSequence = GetSelectedGroupingSequence();

        // Rows are grouped per product id, and roots are sorted by the name of the first row in
        // each group.
        var roots = _rawStockLevels
            .GroupBy(x => x.Product.Id!.Value)
            .OrderBy(g => g.First().Product.Name)
            .Select(productGroup =>
            {
                var items = productGroup.ToList();
                var productNode = CreateProductNode(items);

                foreach (var child in BuildChildren(items, groupSequence, 0))
                    productNode.Children.Add(child);

                return productNode;
            })
            .ToList();

        // Invoke blocks until the UI thread has swapped in the new roots.
        Application.Current.Dispatcher.Invoke(() =>
            {
                StockTree.Clear();
                foreach (var root in roots)
                    StockTree.Add(root);
            }
        );
    }


    /// <summary>
    /// The order is fixed no matter which toggle was set first: with lot and HU on, the sequence is
    /// [Lot, Hu].
    /// </summary>
    private List<StockGroupingLevel> GetSelectedGroupingSequence()
    {
        var levels = new List<StockGroupingLevel>();

        if (GroupByLocation) levels.Add(StockGroupingLevel.Location);
        if (GroupByLot) levels.Add(StockGroupingLevel.Lot);
        if (GroupByHu) levels.Add(StockGroupingLevel.Hu);

        return levels;
    }

    /// <summary>
    /// Recursive: depth indexes the grouping sequence, and each group node gets the groups of the
    /// next level as children. At the end of the sequence an empty list is returned, so the last
    /// level has leaf nodes and an empty sequence leaves product nodes childless.
    /// </summary>
    private List<StockLevelTreeNode> BuildChildren(
        List<StockLevel> source,
        IReadOnlyList<StockGroupingLevel> groupSequence,
        int depth)
    {
        if (depth >= groupSequence.Count)
            return new List<StockLevelTreeNode>();

        var level = groupSequence[depth];

        // Siblings are sorted by their display label.
        var groups = GroupItems(source, level)
            .OrderBy(x => x.Label)
            .ToList();

        var result = new List<StockLevelTreeNode>();

        foreach (var currentGroup in groups)
        {
            var node = CreateGroupNode(level, currentGroup.Label, currentGroup.Items);

            foreach (var child in BuildChildren(currentGroup.Items, groupSequence, depth + 1))
                node.Children.Add(child);

            result.Add(node);
        }

        return result;
    }

    private List<StockItemGroup> GroupItems(
        IEnumerable<StockLevel> source,
        StockGroupingLevel level)
    {
        // Rows with no location, lot or HU fall under the empty key and get a placeholder label.
        // Locations are keyed by id but labelled with the first row's name.
        return level switch
        {
            StockGroupingLevel.Location =>
                source
                    .GroupBy(x => x.Location?.Id?.ToString() ?? string.Empty)
                    .Select(g => new StockItemGroup(
                        g.First().Location?.Name ?? "(Sem local)",
                        g.ToList()))
                    .ToList(),

            StockGroupingLevel.Lot =>
                source
                    .GroupBy(x => x.Lot?.Code ?? string.Empty)
                    .Select(g => new StockItemGroup(
                        string.IsNullOrWhiteSpace(g.First().Lot?.Code) ? "(Sem lote)" : g.First().Lot!.Code,
                        g.ToList()))
                    .ToList(),

            StockGroupingLevel.Hu =>
                source
                    .GroupBy(x => x.HandlingUnit?.HandlingUnitIdentifier ?? string.Empty)
                    .Select(g => new StockItemGroup(
                        string.IsNullOrWhiteSpace(g.First().HandlingUnit?.HandlingUnitIdentifier) ? "(Sem HU)" : g.First().HandlingUnit!.HandlingUnitIdentifier,
                        g.ToList()))
                    .ToList(),

            _ => new List<StockItemGroup>()
        };
    }

    private StockLevelTreeNode CreateProductNode(List<StockLevel> items)
    {
        // Never empty here, since every product group has at least one row.
        var first = items.First();

        return new StockLevelTreeNode
        {
            ProductName = first.Product.Name,
            UomName = ResolveUomName(items),
            Quantity = items.Sum(x => x.Quantity),
            Available = items.Sum(x => x.Available),
            IsExpanded = true,
            ProductFontWeight = FontWeights.SemiBold
        };
    }

    /// <summary>
    /// The label goes only into the column of this level; the other name columns keep their
    /// defaults.
    /// </summary>
    private StockLevelTreeNode CreateGroupNode(
        StockGroupingLevel level,
        string label,
        List<StockLevel> items)
    {
        var node = new StockLevelTreeNode
        {
            UomName = ResolveUomName(items),
            Quantity = items.Sum(x => x.Quantity),
            Available = items.Sum(x => x.Available),
            IsExpanded = true
        };

        switch (level)
        {
            case StockGroupingLevel.Location:
                node.LocationName = label;
                break;
            case StockGroupingLevel.Lot:
                node.LotCode = label;
                break;
            case StockGroupingLevel.Hu:
                node.HuCode = label;
                break;
        }

        return node;
    }

    /// <summary>
    /// Example: "kg" and "KG" give "kg", the first one seen; "kg" and "un" give "Múltiplas"; no
    /// names at all give an empty string.
    /// </summary>
    private static string ResolveUomName(IEnumerable<StockLevel> items)
    {
        var uoms = items
            .Select(x => x.UOM?.Name)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();

        if (uoms.Count == 0)
            return string.Empty;

        if (uoms.Count == 1)
            return uoms[0]!;

        return "Múltiplas";
    }


    /// <summary>
    /// Returns a product only when the dialog was accepted and has a result; cancelling gives null.
    /// </summary>
    private Product? ShowProductSearchWindow()
    {
        var win = new ProductSearchWindow(null, null, null)
        {
            Owner = Window
        };

        var result = win.ShowDialog();
        if (result == true && win.Result != null)
        {
            return win.Result;
        }

        return null;
    }

    [RelayCommand]
    private void ProductSearch()
    {
        var p = ShowProductSearchWindow();
        if (p is null)
            return;

        // Assigning starts a stock fetch through OnSelectedProductChanged; a cancelled search
        // leaves the filter untouched.
        SelectedProduct = p;
    }

    [RelayCommand]
    private void ProductClear()
    {
        // Starts a fetch only if a product was selected, since an unchanged value raises no
        // change.
        SelectedProduct = null;
    }

    /// <summary>
    /// Grouping toggles regroup the cached rows without a new service call.
    /// </summary>
    partial void OnGroupByLocationChanged(bool value) => RebuildTree();
    partial void OnGroupByLotChanged(bool value) => RebuildTree();
    partial void OnGroupByHuChanged(bool value) => RebuildTree();

    /// <summary>
    /// The async void handlers rely on RefreshStockLevels catching its own errors.
    /// </summary>
    async partial void OnSelectedLocationChanged(Location? oldValue, Location? newValue)
            => await RefreshStockLevels();

    async partial void OnSelectedProductChanged(Product? oldValue, Product? newValue)
        => await RefreshStockLevels();

    /// <summary>
    /// Every change of the lot code starts a fetch; replies from earlier values are dropped by the
    /// version check.
    /// </summary>
    async partial void OnLotCodeChanged(string? oldValue, string? newValue)
        => await RefreshStockLevels();
}
