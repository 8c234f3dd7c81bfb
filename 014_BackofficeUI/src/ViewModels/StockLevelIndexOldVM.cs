/*
 * Lists stock levels in a WPF back-office window, filtered by location, product and lot code.
 * Construction starts an unawaited load that first fills the location list, limited to locations
 * with stock, and then the stock rows. Each later change to a filter property fires a generated
 * change hook that starts a new stock query. A request counter lets only the newest query's rows
 * or error reach the screen.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class StockLevelIndexOldVM : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    /// <summary>
    /// Bumped once per stock query; a reply is applied only while its number is still the latest
    /// value.
    /// </summary>
    private int _stockRefreshVersion;

    /// <summary>
    /// Becomes the owner of the product search dialog.
    /// </summary>
    public Window Window { get; set; } = null!;
    
    public ObservableCollection<Location> Locations { get; set; } = [];
    
    [ObservableProperty]
    public partial bool GroupByLocation { get; set; }
    
    [ObservableProperty]
    public partial bool GroupByLot { get; set; }
    
    [ObservableProperty]
    public partial bool GroupByHu { get; set; }
    
    [ObservableProperty]
    public partial Location? SelectedLocation { get; set; }
    
    [ObservableProperty]
    public partial Product? SelectedProduct { get; set; }
    
    [ObservableProperty]
    public partial string LotCode { get; set; } = string.Empty;
    
    public ObservableCollection<StockLevel> StockLevels { get; } = [];

    [ObservableProperty]
    public partial StockLevel? SelectedItem { get; set; }

    public StockLevelIndexOldVM(
        IInventoryService inventoryService,
        ILocationService locationService)
    {
        _inventoryService = inventoryService;
        _locationService = locationService;
        
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        // The constructor does not await this, so a failed load is shown here.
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

    protected async Task RefreshData()
    {
        // Awaits the single location refresh, so a failure reaches the caller.
        await Task.WhenAll(RefreshLocations());
    }

    protected async Task RefreshLocations()
    {
        var locations = new List<Location>();
        locations = await _locationService.GetAllAsync(filter: new LocationFilter() { HasStock = true });

        // Update UI on dispatcher thread and wait for completion
        var tcs = new TaskCompletionSource<bool>();
        // Touches the bound collection and selection, so it must run on the UI dispatcher thread;
        // the completion source carries its result or exception back to the awaiting caller.
        var updateAction = () =>
        {
            try
            {
                var selectedLocationId = SelectedLocation?.Id;
                Locations.Clear();

                foreach (var location in locations)
                {
                    Locations.Add(location);
                }

                // The old instance is gone from the cleared list, so the selection is reset and
                // then matched again by Id. If Id 5 is still present, the selection changes twice
                // and starts two stock queries, of which only the second applies. If Id 5 is gone,
                // the selection stays null.
                SelectedLocation = null;

                if (selectedLocationId.HasValue)
                {
                    SelectedLocation = Locations.FirstOrDefault(p => p.Id == selectedLocationId);
                }
                tcs.SetResult(true);
            }
            catch (Exception ex)
            {
                tcs.SetException(ex);
            }
        };

        if (System.Windows.Application.Current.Dispatcher.CheckAccess())
        {
            updateAction();
        }
        else
        {
            System.Windows.Application.Current.Dispatcher.Invoke(updateAction);
        }

        // Dispatcher.Invoke runs synchronously, so by now the task is already complete or faulted.
        await tcs.Task;
    }

    async Task RefreshStockLevels()
    {
        // Example: a product change starts request 1 and a lot code change starts request 2. If
        // reply 1 arrives after reply 2, the two numbers no longer match and reply 1 is dropped.
        var requestVersion = Interlocked.Increment(ref _stockRefreshVersion);
        // A null list leaves that field unrestricted. The lot code is always sent, empty by
        // default. A selected entity with a null Id throws here, before the request is sent.
        var filter =
            new InventoryFilter()
            {
                LocationIds = SelectedLocation != null ? [SelectedLocation.Id!.Value] : null,
                ProductIds = SelectedProduct != null ? [SelectedProduct.Id!.Value] : null,
                LotCodeSearch = LotCode
            };

        List<StockLevel> stockLevels;
        try
        {
            stockLevels = await _inventoryService.GetStockLevelsAsync(filter, true, true);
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

        // Refilling the existing collection raises change notifications for bound views instead of
        // replacing the object they hold.
        StockLevels.Clear();

        foreach (var stockLevel in stockLevels)
        {
            StockLevels.Add(stockLevel);
        }
    }

    Product? ShowProductSearchWindow()
    {
        var w = new ProductSearchWindow() { Owner = Window };

        // A null dialog result counts as cancelled.
        if (w.ShowDialog().GetValueOrDefault() &&
             w.Result is not null)
        {
            return w.Result;
        }

        return null;
    }

    [RelayCommand]
    void ProductSearch()
    {
        var product = ShowProductSearchWindow();

        // Cancelling keeps the current product; only ProductClear removes it.
        if (product is null)
        {
            return;
        }

        SelectedProduct = product;
    }

    [RelayCommand]
    void ProductClear()
    {
        SelectedProduct = null;
    }

    /// <summary>
    /// Generated by the observable property and called only when the value actually changes.
    /// </summary>
    async partial void OnSelectedLocationChanged(Location? oldValue, Location? newValue)
    {
        await RefreshStockLevels();
    }

    async partial void OnSelectedProductChanged(Product? oldValue, Product? newValue)
    {
        await RefreshStockLevels();
    }

    async partial void OnLotCodeChanged(string? oldValue, string? newValue)
    {
        await RefreshStockLevels();
    }
}
