/*
 * Loads the building's stock levels once and keeps those with a lot and a positive quantity that
 * match the optional production system id and egg origin code. It maps each to a row sorted by lay
 * date, then by location name. Confirm hands back the selected row only in selection mode;
 * otherwise the dialog is just a view and can only be cancelled.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the lots in stock in one building for ProductionStockMapDialog, optionally only those of one production
/// system and one egg origin; in selection mode the chosen row is handed back.
/// </summary>
public partial class ProductionStockMapViewModel : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    /// <summary>
    /// When false, CanConfirm stays false, so Confirm is never enabled and double clicks do
    /// nothing.
    /// </summary>
    private readonly bool _isSelectionMode;
    private readonly Guid _buildingId;
    private readonly EggProductionSystem? _eggProductionSystem;
    private readonly EggOrigin? _eggOrigin;

    public event Action<bool, ProductionStockMapItem?>? RequestClose;

    public ObservableCollection<ProductionStockMapItem> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private ProductionStockMapItem? selectedItem;

    public ProductionStockMapViewModel(bool isSelectionMode, Guid buildingId, EggProductionSystem? eggProductionSystem = null, EggOrigin? eggOrigin = null)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _isSelectionMode = isSelectionMode;
        _buildingId = buildingId;
        _eggProductionSystem = eggProductionSystem;
        _eggOrigin = eggOrigin;

        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter(BuildingId: _buildingId), false);

        // Rows with a null lot are dropped first, so the later Lot! accesses hold.
        var items = stockLevels
            .Where(sl => sl.Lot != null && sl.Quantity > 0)
            .Where(sl => _eggProductionSystem == null || sl.Lot!.EggProductionSystemId == _eggProductionSystem.Id)
            .Where(sl => _eggOrigin == null || sl.Lot!.EggProducerCode == _eggOrigin.Code)
            .Select(sl => new ProductionStockMapItem
            {
                EggProducerTypeCode = sl.Location.EggProducerSite?.EggProducerTypeCode ?? default,
                Location = sl.Location,
                Supplier = sl.Lot!.Supplier!,
                Product = sl.Product,
                Lot = sl.Lot,
                LayDate = sl.Lot.LayDate,
                Quantity = sl.Quantity,
                UOM = sl.UOM,
            })
            .OrderBy(i => i.LayDate)
            .ThenBy(i => i.Location.Name);

        Items.Clear();
        foreach (var item in items)
            Items.Add(item);
    }

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => _isSelectionMode && SelectedItem is not null;

    [RelayCommand]
    private void GridDoubleClick(ProductionStockMapItem? item)
    {
        // The check is needed here because this command has no CanExecute, and Confirm itself does
        // not test the selection mode.
        if (CanConfirm()) Confirm();
    }
}
