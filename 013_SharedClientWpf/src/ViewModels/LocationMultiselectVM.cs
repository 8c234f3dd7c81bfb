/*
 * Loads the locations matching the search text and the fixed filter from the location service,
 * sorted by name, and wraps each in a selectable item. Every search is a new service call, and the
 * checked state is carried over by location id. Confirm returns the checked locations, possibly
 * none; Cancel returns null.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the locations that match a filter with a check box each, for LocationMultiSelectWindow; confirming hands
/// back the checked ones.
/// </summary>
public partial class LocationMultiselectVM : ObservableObject
{
    private readonly ILocationService _locationService;
    private readonly LocationFilter? _filter;
    private readonly string[]? _includes;

    public Action<bool, List<Location>?>? RequestClose;

    public ObservableCollection<SelectableItem<Location>> Items { get; } = [];

    [ObservableProperty] private string searchQuery = string.Empty;

    public LocationMultiselectVM(LocationFilter? filter = null, string[]? includes = null)
    {
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _filter = filter;
        _includes = includes;

        // Not awaited; Items fills when the first load finishes.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // Checked locations stay checked across searches.
        var selectedIds = Items.Where(i => i.IsSelected).Select(i => i.Item.Id).ToHashSet();
        var locations = await _locationService.GetAllAsync(SearchQuery, _filter, _includes);

        Items.Clear();
        foreach (var location in locations.OrderBy(l => l.Name))
            Items.Add(new SelectableItem<Location>(location, selectedIds.Contains(location.Id)));
    }

    [RelayCommand]
    private async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand]
    private void Confirm() => RequestClose?.Invoke(true, Items.Where(i => i.IsSelected).Select(i => i.Item).ToList());
}
