/*
 * Fetches every egg grader product on each refresh and filters them locally by the trimmed search
 * text against code or name, ignoring case. It then orders them by code and selects the first. A
 * refresh runs at construction and on the Search command. Confirm, enabled only with a selection,
 * and Cancel report through RequestClose.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the egg grader products, narrowed by the search text, for EggGraderProductSearchDialog and
/// EggGraderProductSearchWindow.
/// </summary>
public partial class EggGraderProductSearchViewModel : ObservableObject
{
    private readonly IEggGraderProductService _eggGraderProductService;
    private readonly string[]? _includes;

    public event Action<bool, EggGraderProduct?>? RequestClose;

    public ObservableCollection<EggGraderProduct> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private EggGraderProduct? selectedItem;

    [ObservableProperty] private string searchQuery = string.Empty;

    public EggGraderProductSearchViewModel(string[]? includes = null)
    {
        _eggGraderProductService = ServiceLocator.GetRequiredService<IEggGraderProductService>();
        _includes = includes;

        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // Trimming makes whitespace-only text list every product, and text "  ab " matches a code
        // such as "XAB1".
        var query = SearchQuery.Trim();
        // The whole list is fetched each time, so the search text never reaches the service.
        var eggGraderProducts = await _eggGraderProductService.GetAllAsync(_includes);

        Items.Clear();
        foreach (var eggGraderProduct in eggGraderProducts
                     .Where(p => query.Length == 0
                         || p.Code.Contains(query, StringComparison.OrdinalIgnoreCase)
                         || p.Name.Contains(query, StringComparison.OrdinalIgnoreCase))
                     .OrderBy(p => p.Code))
            Items.Add(eggGraderProduct);

        SelectedItem = Items.FirstOrDefault();
    }

    [RelayCommand]
    private async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (SelectedItem is null) return;
        // Raises RequestClose with the selected product, which the hosting dialog takes as its
        // result.
        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem is not null;

    [RelayCommand]
    private void GridDoubleClick(EggGraderProduct? eggGraderProduct) => Confirm();
}
