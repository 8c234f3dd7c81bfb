/*
 * Builds the list of egg origins once from the site service and filters it in memory.
 * RefreshItemsAsync loads the active sites of the given producer type and keeps those of the
 * production system. It expands each site into one origin per allowed location and sorts them by
 * supplier name. ApplySearch then copies the origins whose description holds the search text into
 * Items and selects the first. Typing re-filters without a new load, the Search command reloads,
 * and Confirm, Cancel or a double click raise RequestClose for the dialog.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the egg origins (active producer site and one of its laying locations) of one production system, producer
/// type and set of locations, for EggProducerSearchDialog; a null argument does not narrow the list.
/// </summary>
public partial class EggProducerSearchViewModel : ObservableObject
{
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly Guid? _eggProductionSystemId;
    private readonly EggProducerTypeCode? _eggProducerTypeCode;
    private readonly List<Guid>? _locationIds;
    /// <summary>
    /// Full result of the last load, before the search text is applied; ApplySearch reads only
    /// this, so changing the search text costs no service call.
    /// </summary>
    private List<EggOrigin> _eggOrigins = [];

    public event Action<bool, EggOrigin?>? RequestClose;

    public ObservableCollection<EggOrigin> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private EggOrigin? selectedItem;

    [ObservableProperty] private string searchQuery = string.Empty;

    public EggProducerSearchViewModel(Guid? eggProductionSystemId, EggProducerTypeCode? eggProducerTypeCode, List<Guid>? locationIds = null)
    {
        _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
        _eggProductionSystemId = eggProductionSystemId;
        _eggProducerTypeCode = eggProducerTypeCode;
        _locationIds = locationIds;

        // Started without awaiting, so the constructor returns with Items empty and the list fills
        // when the service answers.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        var filter = new EggProducerSiteFilter { EggProducerTypeCode = _eggProducerTypeCode, IsActive = true };
        var sites = await _eggProducerSiteService.GetAllAsync(filter: filter, includes: ["EggProductionSystem", "Supplier", "Locations"]);

        // Example: a site with locations L1 and L2 and locationIds [L2] gives one origin; with
        // locationIds null it gives two, and a site whose Locations is null gives none.
        _eggOrigins = sites
            .Where(s => _eggProductionSystemId == null || s.EggProductionSystemId == _eggProductionSystemId)
            .SelectMany(s => (s.Locations ?? [])
                .Where(l => _locationIds == null || _locationIds.Contains(l.Id!.Value))
                .Select(l => new EggOrigin { EggProducerSite = s, Location = l, Supplier = s.Supplier! }))
            .OrderBy(o => o.SupplierName)
            .ToList();
        ApplySearch();
    }

    private void ApplySearch()
    {
        var query = SearchQuery.Trim();
        Items.Clear();
        foreach (var eggOrigin in _eggOrigins.Where(o => query.Length == 0
                     || o.Description.Contains(query, StringComparison.OrdinalIgnoreCase)))
            Items.Add(eggOrigin);

        // Null when nothing matches, which also disables ConfirmCommand through the notify
        // attribute.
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
    private void GridDoubleClick(EggOrigin? eggOrigin) => Confirm();
}
