/*
 * Shows the stock for one product, limited to the given packagings, as one row per product,
 * packaging and lot with the quantities summed. On initialization it fetches stock levels from the
 * inventory service, groups and totals them, then replaces the contents of the bound Items
 * collection. Close raises RequestClose for whoever hosts the view to act on.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionPlanMapDetailViewModel : ViewModelBase
{
    private readonly IEntityEventStore _entityEventStore;

    private readonly IInventoryService _inventoryService;

    private readonly IMessageDialogService _messageDialogService;

    private readonly Guid _productId;

    private readonly List<Guid> _productPackagingIds;

    public event Action? RequestClose;

    public ObservableCollection<ProductionPlanDetailItem> Items { get; } = new();

    public ProductionPlanMapDetailViewModel(Guid productId, List<Guid> productPackagingIds)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

        _productId = productId;
        // The list is kept by reference, so later changes the caller makes to it reach the
        // inventory filter.
        _productPackagingIds = productPackagingIds;
    }

    protected override async Task InitializeAsync()
    {
        await RefreshDataAsync();
        await RefreshItemsAsync();
    }

    private async Task RefreshDataAsync()
    {
        await Task.WhenAll();
    }

    private async Task<List<ProductionPlanDetailItem>> GetItems()
    {
        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
        {
            ProductIds = [_productId],
            ProductPackagingIds = _productPackagingIds,
        }, true, true);

        // Rows whose product, packaging and lot compare equal merge into one item; for example,
        // two rows of 5 and 3 for the same lot give one row of 8.
        return stockLevels.GroupBy(s => (
            Product: s.Product,
            ProductPackaging: s.ProductPackaging,
            Lot: s.Lot
        ))
        .Select(g => new ProductionPlanDetailItem()
        {
            Product = g.Key.Product,
            ProductPackaging = g.Key.ProductPackaging,
            Lot = g.Key.Lot,
            Quantity = g.Sum(x => x.Quantity),
        })
        .ToList();
    }

    private async Task RefreshItemsAsync()
    {
        var items = await GetItems();
        // Clearing then adding raises a reset and then one add notification per item for bound
        // views.
        Items.Clear();
        foreach (var item in items)
            Items.Add(item);
    }
    
    [RelayCommand]
    public void Close()
    {
        // With no subscriber, Close does nothing.
        RequestClose?.Invoke();
    }
    
    public class ProductionPlanDetailItem
    {
        public required Product Product { get; init; }
        public required ProductPackaging ProductPackaging { get; init; }
        public required Lot Lot { get; init; }
        public required decimal Quantity { get; init; }
    }
}
