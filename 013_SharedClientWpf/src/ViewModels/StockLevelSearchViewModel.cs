/*
 * Loads the stock levels for the optional filter once and keeps those with a positive available
 * quantity. It filters that list in memory as the search text changes, while the Search command
 * reloads from the service. The first matching row is selected after each filter, and Confirm,
 * Cancel or a double click raise RequestClose.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the available stock levels that match a filter, for StockLevelSearchDialog; the search text narrows them by
/// product, lot, handling unit or location.
/// </summary>
public partial class StockLevelSearchViewModel : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly InventoryFilter? _filter;
    private List<StockLevel> _stockLevels = [];

    public event Action<bool, StockLevel?>? RequestClose;

    public ObservableCollection<StockLevel> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private StockLevel? selectedItem;

    [ObservableProperty] private string searchQuery = string.Empty;

    public StockLevelSearchViewModel(InventoryFilter? filter = null)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _filter = filter;

        // Not awaited; Items fills when the load finishes.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        _stockLevels = (await _inventoryService.GetStockLevelsAsync(_filter, false))
            .Where(sl => sl.Available > 0)
            .ToList();
        ApplySearch();
    }

    private void ApplySearch()
    {
        var query = SearchQuery.Trim();
        Items.Clear();
        // Matches the trimmed text case-insensitively against product name, lot code,
        // handling-unit identifier or location name; a missing lot or handling unit counts as no
        // match, and empty text keeps all rows. Example: "p1" keeps a row whose handling unit is
        // "P100" even if nothing else matches.
        foreach (var stockLevel in _stockLevels.Where(sl => query.Length == 0
                     || sl.Product.Name.Contains(query, StringComparison.OrdinalIgnoreCase)
                     || (sl.Lot?.Code?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false)
                     || (sl.HandlingUnit?.HandlingUnitIdentifier?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false)
                     || sl.Location.Name.Contains(query, StringComparison.OrdinalIgnoreCase)))
            Items.Add(stockLevel);

        SelectedItem = Items.FirstOrDefault();
    }

    partial void OnSearchQueryChanged(string value) => ApplySearch();

    [RelayCommand]
    private async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem is not null;

    [RelayCommand]
    private void GridDoubleClick(StockLevel? stockLevel) => Confirm();
}
