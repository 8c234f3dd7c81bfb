/*
 * Each refresh builds a filter, fetches one page of PageSize customers, replaces Items with it,
 * takes back the page number and page count the service reports, and selects the first row.
 * Search, the pending-orders toggle and the paging commands all lead to that refresh. Confirm is
 * enabled only with a selection, and it and Cancel report through RequestClose. Refreshes started
 * from the constructor and from property changes are not awaited.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Wpf.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Paged customer search of CustomerSearchDialog; the caller's filter is kept and only the
/// pending-orders toggle is laid over a copy of it. While the barcode area shows, a scanned code
/// (the dialog hands scanner text to its DataContext) becomes the search.
/// </summary>
public partial class CustomerSearchViewModel : ObservableObject, ITextInputHandler
{
    private readonly ICustomerService _customerService;
    private readonly CustomerFilter? _filter;
    private readonly string[]? _includes;

    public event Action<bool, Customer?>? RequestClose;

    public ObservableCollection<Customer> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Customer? selectedItem;

    [ObservableProperty] private int currentPage = 1;
    [ObservableProperty] private int totalPages = 1;
    [ObservableProperty] private int pageSize = 250;
    [ObservableProperty] private string searchQuery = string.Empty;
    [ObservableProperty] private bool showHasPendingOrdersFilter;
    [ObservableProperty] private bool hasPendingOrders;
    [ObservableProperty] private bool searchBarCodeAreaVisible;

    public CustomerSearchViewModel(CustomerFilter? filter = null, string[]? includes = null, bool showHasPendingOrdersFilter = false, bool searchBarCodeAreaVisible = false)
    {
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
        _filter = filter;
        _includes = includes;
        ShowHasPendingOrdersFilter = showHasPendingOrdersFilter;
        SearchBarCodeAreaVisible = searchBarCodeAreaVisible;

        // With the filter shown it starts ticked, and ticking it loads the first page.
        if (showHasPendingOrdersFilter)
            HasPendingOrders = true;
        else
            _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // Only IsActive and HasPendingOrders are taken from the caller's filter. A ticked toggle
        // forces true, and an unticked one falls back to the caller's value, so a caller filter
        // with HasPendingOrders true still filters on true when the box is cleared.
        var filter = new CustomerFilter
        {
            IsActive = _filter?.IsActive,
            HasPendingOrders = HasPendingOrders ? true : _filter?.HasPendingOrders,
        };

        PaginatedResult<Customer> result = await _customerService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, _includes);

        Items.Clear();
        // The page number comes back from the service, so the -1 sent by GoLast becomes the real
        // last page, e.g. 4 of 4.
        CurrentPage = result.CurrentPage;
        TotalPages = result.TotalPages;
        foreach (var item in result.Items)
            Items.Add(item);

        // A new page always selects its first row, or nothing when the page is empty, which
        // disables Confirm.
        SelectedItem = Items.FirstOrDefault();
    }

    partial void OnSearchQueryChanged(string? oldValue, string newValue)
    {
        // An unchanged value neither resets the page nor refetches.
        if (newValue == oldValue) return;
        // A new search text always starts from page 1, since the old page may not exist in the new
        // result.
        CurrentPage = 1;
        _ = RefreshItemsAsync();
    }

    public Task HandleTextInputAsync(string text)
    {
        // While the barcode area is hidden, scanned text is ignored.
        if (SearchBarCodeAreaVisible)
            SearchQuery = text;
        return Task.CompletedTask;
    }

    partial void OnHasPendingOrdersChanged(bool oldValue, bool newValue)
    {
        // The generated setter calls this only when the value actually changes, so setting it to
        // true in the constructor triggers the first load exactly once.
        CurrentPage = 1;
        _ = RefreshItemsAsync();
    }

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
    private void GridDoubleClick(Customer? customer) => Confirm();

    [RelayCommand]
    private async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    private async Task GoFirst() { CurrentPage = 1; await RefreshItemsAsync(); }

    /// <summary>
    /// Page -1 asks the service for the last page; the page it returns is shown.
    /// </summary>
    [RelayCommand]
    private async Task GoLast() { CurrentPage = -1; await RefreshItemsAsync(); }

    [RelayCommand]
    private async Task GoPrevious() { if (CurrentPage > 1) CurrentPage--; await RefreshItemsAsync(); }

    [RelayCommand]
    private async Task GoNext() { if (CurrentPage < TotalPages) CurrentPage++; await RefreshItemsAsync(); }
}
