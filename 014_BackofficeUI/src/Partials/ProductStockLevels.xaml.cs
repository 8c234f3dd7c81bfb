/*
 * A WPF user control that shows one product's stock balance and its stock levels grouped by
 * product and location. Setting ProductId, or constructing the control outside design mode, calls
 * RefreshData, which starts the balance and list refreshes together and awaits both. The list
 * refresh keeps a version counter so that a slower, older request drops its results once a newer
 * one has started. Services come from the service locator, and the layout root binds to the
 * control itself.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Interfaces;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Util;

namespace Backoffice.UI.Partials;

[ObservableObject]
public partial class ProductStockLevels : UserControl {
    readonly IInventoryService _inventoryService;
    readonly IMessageDialogService _messageDialogService;
    readonly IProductService _productService;
    /// <summary>
    /// Incremented on each list refresh; a refresh whose captured value no longer matches has been
    /// superseded and discards its results.
    /// </summary>
    int _listVersion;

    public Guid? ProductId {
        get => (Guid?)GetValue(ProductIdProperty);
        set => SetValue(ProductIdProperty, value);
    }

    public static readonly DependencyProperty ProductIdProperty = DependencyProperty.Register(
        nameof(ProductId),
        typeof(Guid?), typeof(ProductStockLevels),
        new PropertyMetadata(null, OnProductIdChanged)
    );

    [ObservableProperty]
    protected StockBalance stockBalance = new();

    [ObservableProperty]
    protected ObservableCollection<GroupedStockLevel> stockLevels =  [];

    [ObservableProperty]
    bool isProductPackagingColumnVisible;

    public ProductStockLevels() {
        InitializeComponent();

        // In the designer no services are resolved and nothing loads.
        if (DesignerProperties.GetIsInDesignMode(this))
            return;

        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        LayoutRoot.DataContext = this;

        // The returned task is discarded, so the constructor doesn't wait for the first load.
        _ = InitializeAsync();
    }

    static void OnProductIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        var control = (ProductStockLevels)d;

        _ = control.RefreshData();
    }

    async Task InitializeAsync() {
        await RefreshData();
    }

    /// <summary>
    /// Both tasks are started before the await, so the balance and list load concurrently.
    /// </summary>
    async Task RefreshData() {
        Task[] tasks = [
            RefreshBalance(),
            RefreshList()
        ];

        await Task.WhenAll(tasks);
    }

    async Task RefreshBalance() {
        // Without a product the previous product's balance is replaced with an empty one.
        if (!ProductId.HasValue) {
            StockBalance = new StockBalance();
            return;
        }

        StockBalance = await _inventoryService.GetStockBalanceAsync(ProductId.Value);
    }

    async Task RefreshList() {
        // Clearing happens before the ProductId check, so a null ProductId leaves an empty list.
        StockLevels.Clear();
        var version = ++_listVersion;

        if (!ProductId.HasValue) {
            return;
        }

        try {
            var product = await _productService.FindByIdAsync(ProductId.Value, ProductUtil.MinimalIncludes);

            // Checked after the await because ProductId may have changed meanwhile. A missing
            // product, UOM or type also ends with an empty list.
            if (version != _listVersion || product is null || product.UOM is null || product.ProductType is null) {
                return;
            }

            IsProductPackagingColumnVisible = product.ProductType.Code == "packagedegg";

            var filter = new InventoryFilter {
                ProductIds = [ProductId.Value],
            };

            var stockLevelsList = await _inventoryService.GetStockLevelsAsync(filter, true, true);

            // For example, two rows with the same product and location, Available 3 and 5, become
            // one row with Available 8 and both originals as Children.
            var groupedList = stockLevelsList
                .GroupBy(sl => (sl.Product.Id, sl.Location.Id))
                .Select(g => new GroupedStockLevel {
                    Product = g.First().Product,
                    Location = g.First().Location,
                    UOM = product.UOM,
                    Available = g.Sum(sl => sl.Available),
                    Quantity = g.Sum(sl => sl.Quantity),
                    Children = new ObservableCollection<StockLevel>(g.ToList())
                })
                .ToList();

            // Checked again because another refresh may have started during the second await.
            if (version != _listVersion) {
                return;
            }

            foreach (var input in groupedList) {
                StockLevels.Add(input);
            }

        } catch (Exception e) {
            // An exception from either service call shows an error dialog.
            _messageDialogService.ShowError(e.Message, "ErrorLoadingStockLevels");
        }
    }
}
